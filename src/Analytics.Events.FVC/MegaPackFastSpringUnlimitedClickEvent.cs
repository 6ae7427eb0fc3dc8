/*
 * Carries a read-only wizard session Guid; two instances with the same id are still unequal.
 */
using System;

namespace Analytics.Events.FVC
{
    public class MegaPackFastSpringUnlimitedClickEvent : IEvent, IWizardSessionId
    {
        public MegaPackFastSpringUnlimitedClickEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
