/*
 * Optional application short name defaults to null when the constructor is called without
 * arguments.
 */
namespace Analytics.Events.FVC
{
    public class ToolbarActivateKeyButtonClickedEvent : IEvent
    {
        public ToolbarActivateKeyButtonClickedEvent(string applicationShortName = null)
        {
            ApplicationShortName = applicationShortName;
        }

        public string ApplicationShortName { get; }
    }
}
