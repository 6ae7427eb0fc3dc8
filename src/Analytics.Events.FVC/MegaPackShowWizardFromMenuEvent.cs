/*
 * Carries a wizard session Guid and overrides equality so that two events of this class with the
 * same id match.
 */
using System;


namespace Analytics.Events.FVC
{
    public class MegaPackShowWizardFromMenuEvent : IEvent, IWizardSessionId
    {
        public MegaPackShowWizardFromMenuEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }

        /// <summary>
        /// The as-cast maps null or an unrelated type to null, giving false; a match compares only
        /// the session id.
        /// </summary>
        public override bool Equals(object obj)
        {
            MegaPackShowWizardFromMenuEvent e;
            return (e = obj as MegaPackShowWizardFromMenuEvent) != null && WizardSessionId.Equals(e.WizardSessionId);
        }

        /// <summary>
        /// Adds a fixed constant to the Guid hash, so equal session ids always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return -1268064950 + WizardSessionId.GetHashCode();
        }
    }
}
