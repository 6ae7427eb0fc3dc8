/*
 * Holds two separate event types with no data; each is told apart only by its class.
 */
namespace Analytics.Events.FVC
{
    public class SubtitlesPackBannerInstallClickedEvent : IEvent
    {
        public SubtitlesPackBannerInstallClickedEvent()
        {
        }
    }

    public class SubtitlesPackBannerShowEvent : IEvent
    {
        public SubtitlesPackBannerShowEvent()
        {
        }
    }
}
