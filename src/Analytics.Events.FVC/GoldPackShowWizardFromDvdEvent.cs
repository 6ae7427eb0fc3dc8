/*
 * Keeps a wizard session Guid set once; equality is reference-based, not id-based.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GoldPackShowWizardFromDvdEvent : IEvent, IWizardSessionId
    {
        public GoldPackShowWizardFromDvdEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
