/*
 * Stores a wizard session Guid fixed at construction; equality is by reference, not id.
 */
using System;

namespace Analytics.Events.FVC
{
    public class SuperSalePackShowOfferEvent : IEvent, IWizardSessionId
    {
        public SuperSalePackShowOfferEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
