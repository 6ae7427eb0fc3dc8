/*
 * Marker event with no fields, so only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class FeedbackBannerClosedEvent : IEvent
    {
    }
}
