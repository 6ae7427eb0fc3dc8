// Stand-in for the maker's shared Common.DravotoDialogs library: the dialog contract. The dialog
// itself is the host's UI (see stubs/Host).
namespace Common.DravotoDialogs
{
    public enum DravotoDialogIcon
    {
        Information,
        Exclamation
    }

    public interface IDravotoDialogShower
    {
        void Show(string title, string text, DravotoDialogIcon icon);
    }
}
