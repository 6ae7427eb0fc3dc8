/*
 * Passes its watermark flag straight to the CustomWatermarkTaggedEvent constructor and adds no
 * state.
 */
namespace Analytics.Events.FVC
{
    public class GoldPackFastSpringOneYearClickEvent : CustomWatermarkTaggedEvent
    {
        public GoldPackFastSpringOneYearClickEvent(bool isCustomWatermark) : base(isCustomWatermark)
        {
        }
    }
}
