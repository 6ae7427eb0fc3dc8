/*
 * Pairs a wizard session Guid with an offer-type string, both set once; the string is unchecked
 * and equality is by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class WebPackFastspringClickEvent : IEvent, IWizardSessionId
    {
        public WebPackFastspringClickEvent(Guid wizardSessionId, string offerType)
        {
            WizardSessionId = wizardSessionId;
            OfferType = offerType;
        }

        public Guid WizardSessionId { get; }
        public string OfferType { get; }
    }
}
