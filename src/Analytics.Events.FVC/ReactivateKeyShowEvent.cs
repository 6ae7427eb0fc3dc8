/*
 * Marker event with no members; only its class tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class ReactivateKeyShowEvent : IEvent
    {
        public ReactivateKeyShowEvent()
        {
        }
    }
}
