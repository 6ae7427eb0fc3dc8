/*
 * Event without data; only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class ReactivateKeyFailedEvent : IEvent
    {
        public ReactivateKeyFailedEvent()
        {
        }
    }
}
