/*
 * Optional short name defaults to null, so the parameterless call stores null.
 */
namespace Analytics.Events.FVC
{
    public class LicenseKeyActivatedInCommonActivationWindowEvent : IEvent
    {
        public LicenseKeyActivatedInCommonActivationWindowEvent(string applicationShortName = null)
        {
            ApplicationShortName = applicationShortName;
        }

        public string ApplicationShortName { get; }
    }
}
