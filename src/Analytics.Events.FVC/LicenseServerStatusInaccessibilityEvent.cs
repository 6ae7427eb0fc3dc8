/*
 * Event with no data; only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class LicenseServerStatusInaccessibilityEvent : IEvent
    {
        public LicenseServerStatusInaccessibilityEvent()
        {
        }
    }
}
