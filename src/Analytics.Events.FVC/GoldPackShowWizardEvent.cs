/*
 * Carries an immutable wizard session Guid; equality stays the default reference comparison.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GoldPackShowWizardEvent : IEvent, IWizardSessionId
    {
        public GoldPackShowWizardEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
