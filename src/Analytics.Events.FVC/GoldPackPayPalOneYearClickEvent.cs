/*
 * Hands the watermark flag to the CustomWatermarkTaggedEvent constructor and defines nothing else.
 */
namespace Analytics.Events.FVC
{
    public class GoldPackPayPalOneYearClickEvent : CustomWatermarkTaggedEvent
    {
        public GoldPackPayPalOneYearClickEvent(bool isCustomWatermark) : base(isCustomWatermark)
        {
        }
    }
}
