/*
 * Container for one nested event that records the split-test group passed to it; no other state.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class HideScrollBarOnFirstLaunch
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
