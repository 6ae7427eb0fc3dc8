/*
 * Holds a wizard session Guid set in the constructor; instances use reference equality, not id
 * equality.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeSubtitlesPackShowFormEvent : IEvent, IWizardSessionId
    {
        public GiraffeSubtitlesPackShowFormEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
