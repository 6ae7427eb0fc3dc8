/*
 * Carries a read-only wizard session Guid; with no Equals override, two instances with equal ids
 * remain unequal.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeRemoveBrandingPackShowFormEvent : IEvent, IWizardSessionId
    {
        public GiraffeRemoveBrandingPackShowFormEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
