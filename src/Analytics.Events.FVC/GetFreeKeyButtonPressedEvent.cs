/*
 * Event holding a key string exactly as given, with no null or empty check.
 */
namespace Analytics.Events.FVC
{
    public class GetFreeKeyButtonPressedEvent : IEvent
    {
        public GetFreeKeyButtonPressedEvent(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
