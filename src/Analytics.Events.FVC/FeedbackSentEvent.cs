/*
 * Records a rating as a plain int, stored unchecked and fixed after construction.
 */
namespace Analytics.Events.FVC
{
    public class FeedbackSentEvent : IEvent
    {
        public FeedbackSentEvent(int rate)
        {
            Rate = rate;
        }

        public int Rate { get; }
    }
}
