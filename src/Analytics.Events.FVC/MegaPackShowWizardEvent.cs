/*
 * Records a wizard session Guid set once; instances compare by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class MegaPackShowWizardEvent : IEvent, IWizardSessionId
    {
        public MegaPackShowWizardEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
