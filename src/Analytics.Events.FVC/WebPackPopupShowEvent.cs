/*
 * Marker event with no state; only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class WebPackPopupShowEvent : IEvent
    {
        public WebPackPopupShowEvent()
        {
        }
    }
}
