/*
 * Holds a wizard session Guid and redefines equality so that two events of this class with the
 * same id are equal.
 */
using System;


namespace Analytics.Events.FVC
{
    public class SubtitlesPackShowWizardFromConversionEvent : IEvent, IWizardSessionId
    {
        public SubtitlesPackShowWizardFromConversionEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }

        /// <summary>
        /// The as-cast turns null or any unrelated type into null, so the result is false; a match
        /// compares just the session ids.
        /// </summary>
        public override bool Equals(object obj)
        {
            SubtitlesPackShowWizardFromConversionEvent e;
            return (e = obj as SubtitlesPackShowWizardFromConversionEvent) != null && WizardSessionId.Equals(e.WizardSessionId);
        }

        /// <summary>
        /// A fixed constant is added to the Guid hash, so equal ids yield equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return -1268064950 + WizardSessionId.GetHashCode();
        }
    }
}
