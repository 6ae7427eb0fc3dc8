/*
 * Holds a wizard session Guid and redefines equality so that events of this class with the same id
 * count as equal.
 */
using System;


namespace Analytics.Events.FVC
{
    public class GoldPackShowWizardFromAdsEvent : IEvent, IWizardSessionId
    {
        public GoldPackShowWizardFromAdsEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }

        /// <summary>
        /// Null or an object of another unrelated type fails the as-cast and yields false;
        /// otherwise only the session ids are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            GoldPackShowWizardFromAdsEvent e;
            return (e = obj as GoldPackShowWizardFromAdsEvent) != null && WizardSessionId.Equals(e.WizardSessionId);
        }

        /// <summary>
        /// A fixed constant is added to the Guid hash, so equal ids always hash alike, as Equals
        /// requires.
        /// </summary>
        public override int GetHashCode()
        {
            return -1268064950 + WizardSessionId.GetHashCode();
        }
    }
}
