/*
 * Carries a read-only wizard session Guid; with no Equals override, instances compare by
 * reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class WebPackShowOfferEvent : IEvent, IWizardSessionId
    {
        public WebPackShowOfferEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
