/*
 * Container whose single nested event records only the split-test group passed to its constructor.
 */
using Analytics.Events.FVC;
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class TopRightCornerLogoEvents
    {
        public class FirstStartEvent : IEvent
        {
            public FirstStartEvent(SplitTestGroup group)
            {
                Group = group;
            }

            public SplitTestGroup Group { get; }
        }
    }
}
