/*
 * Marker event without data; only its type tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class UnblockMp3PopupCloseEvent : IEvent
    {
    }
}
