/*
 * Delegates the watermark flag to the base constructor; the class adds no state.
 */
namespace Analytics.Events.FVC
{
    public class GoldPackPayPalUnlimitedClickEvent : CustomWatermarkTaggedEvent
    {
        public GoldPackPayPalUnlimitedClickEvent(bool isCustomWatermark) : base(isCustomWatermark)
        {
        }
    }
}
