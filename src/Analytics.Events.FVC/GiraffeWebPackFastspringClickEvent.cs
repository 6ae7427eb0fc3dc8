/*
 * Pairs a wizard session Guid with an offer-type string; both are get-only and set once, and the
 * string is stored unchecked, so it may be null.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeWebPackFastspringClickEvent : IEvent, IWizardSessionId
    {
        public GiraffeWebPackFastspringClickEvent(Guid wizardSessionId, string offerType)
        {
            WizardSessionId = wizardSessionId;
            OfferType = offerType;
        }

        public Guid WizardSessionId { get; }
        public string OfferType { get; }
    }
}
