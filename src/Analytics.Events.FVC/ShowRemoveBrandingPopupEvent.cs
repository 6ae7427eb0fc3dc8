/*
 * Records a format string as passed, including null, immutable afterwards.
 */
namespace Analytics.Events.FVC
{
    public class ShowRemoveBrandingPopupEvent : IEvent
    {
        public ShowRemoveBrandingPopupEvent(string format)
        {
            Format = format;
        }

        public string Format { get; }
    }
}
