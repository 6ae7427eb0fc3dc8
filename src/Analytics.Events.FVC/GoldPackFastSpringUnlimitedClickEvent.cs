/*
 * Forwards the watermark flag to its CustomWatermarkTaggedEvent base, adding no fields of its own.
 */
namespace Analytics.Events.FVC
{
    public class GoldPackFastSpringUnlimitedClickEvent : CustomWatermarkTaggedEvent
    {
        public GoldPackFastSpringUnlimitedClickEvent(bool isCustomWatermark) : base(isCustomWatermark)
        {
        }
    }
}
