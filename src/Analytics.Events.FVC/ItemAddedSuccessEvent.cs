/*
 * Records a successful item add as a file id plus the source and kind of the item, and supplies
 * two extension methods that turn those enum values into fixed analytics labels. The two mappings
 * handle values they do not list in opposite ways: the source mapping throws, while the type
 * mapping falls back to a default label.
 */
using System;

namespace Analytics.Events.FVC
{
    public class ItemAddedSuccessEvent : IEvent
    {
        /// <summary>
        /// The file id is stored as given, with no null check; the enum arguments are not
        /// range-checked here either.
        /// </summary>
        public ItemAddedSuccessEvent(string fileId, AddedItemSource source, AddedItemType type)
        {
            this.Source = source;
            this.Type = type;
            this.FileId = fileId;
        }

        public AddedItemSource Source { get; }

        public AddedItemType Type { get; }

        public string FileId { get; }
    }


    public static class AddedItemSourceExtensions
    {
        /// <summary>
        /// Each listed source maps to a fixed label, for example AddedItemSource.Clipboard gives
        /// "From clipboard".
        /// </summary>
        public static string ToAnalyticsString(this AddedItemSource source)
        {
            switch (source)
            {
                case AddedItemSource.Toolbar:
                    return "From toolbar";
                case AddedItemSource.MainWindowButtons:
                    return "From main window buttons";
                case AddedItemSource.DragAndDrop:
                    return "From drag and drop";
                case AddedItemSource.Clipboard:
                    return "From clipboard";
                case AddedItemSource.CommandLine:
                    return "From command line";
                case AddedItemSource.FileAssociation:
                    return "From file association";
                case AddedItemSource.ContextMenu:
                    return "From context menu";
                default:
                    // Any value not listed above, such as an integer cast to the enum, ends here
                    // and throws instead of returning a label.
                    throw new ArgumentOutOfRangeException(nameof(source), source, null);
            }
        }
    }

    public static class AddedItemTypeExtensions
    {
        /// <summary>
        /// Maps each listed type to a label, for example AddedItemType.Dvd gives "DVD" and Url
        /// gives "URL".
        /// </summary>
        public static string ToAnalyticsString(this AddedItemType type)
        {
            switch (type)
            {
                case AddedItemType.Video:
                    return "Video";
                case AddedItemType.Audio:
                    return "Audio";
                case AddedItemType.Photo:
                    return "Photo";
                case AddedItemType.Dvd:
                    return "DVD";
                case AddedItemType.Url:
                    return "URL";
                default:
                    // Unlisted values, such as an integer cast to the enum, return "Unknown"
                    // rather than throwing, unlike the source mapping.
                    return "Unknown";
            }
        }
    }
}
