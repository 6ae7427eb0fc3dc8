/*
 * Holds a window name string as given, unchecked and read-only.
 */
namespace Analytics.Events.FVC
{
    public class OpenWindowEvent : IEvent
    {
        public OpenWindowEvent(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
