/*
 * Data-free marker event, told apart from other events only by its type.
 */
namespace Analytics.Events.FVC
{
    public class FeedbackBannerShownEvent : IEvent
    {
    }
}
