/*
 * Holds a wizard session Guid and an offer-type string, both fixed at construction; the string
 * gets no validation and equality is by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeWebPackPayPalClickEvent : IEvent, IWizardSessionId
    {
        public GiraffeWebPackPayPalClickEvent(Guid wizardSessionId, string offerType)
        {
            WizardSessionId = wizardSessionId;
            OfferType = offerType;
        }

        public Guid WizardSessionId { get; }
        public string OfferType { get; }
    }
}
