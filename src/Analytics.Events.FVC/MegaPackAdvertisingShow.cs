/*
 * Delayed event whose only state is a settable NeedToSend flag, false by default.
 */
namespace Analytics.Events.FVC
{
    public class MegaPackAdvertisingShow : IDelayedEvent, IEvent
    {
        public bool NeedToSend { get; set; }
    }
}
