/*
 * Wraps a wizard session Guid and overrides equality so that events of this class sharing an id
 * are treated as equal.
 */
using System;


namespace Analytics.Events.FVC
{
    public class RemoveBrandingPackShowWizardFromOutputProperties : IEvent, IWizardSessionId
    {
        public RemoveBrandingPackShowWizardFromOutputProperties(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }

        /// <summary>
        /// Null or an unrelated type fails the as-cast and gives false; a successful cast compares
        /// only the Guid values.
        /// </summary>
        public override bool Equals(object obj)
        {
            RemoveBrandingPackShowWizardFromOutputProperties e;
            return (e = obj as RemoveBrandingPackShowWizardFromOutputProperties) != null && WizardSessionId.Equals(e.WizardSessionId);
        }

        /// <summary>
        /// A fixed constant plus the Guid hash means equal session ids always produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return -1268064950 + WizardSessionId.GetHashCode();
        }
    }
}
