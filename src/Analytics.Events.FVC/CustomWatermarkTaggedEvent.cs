namespace Analytics.Events.FVC
{
    /// <summary>
    /// Base of the events that record whether a custom watermark was in use.
    /// </summary>
    public class CustomWatermarkTaggedEvent : IEvent
    {
        public CustomWatermarkTaggedEvent(bool isCustomWatermark)
        {
            IsCustomWatermark = isCustomWatermark;
        }

        public bool IsCustomWatermark { get; }
    }
}
