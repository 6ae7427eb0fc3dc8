/*
 * Data-free event; only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class ReactivateKeySuccessEvent : IEvent
    {
        public ReactivateKeySuccessEvent()
        {
        }
    }
}
