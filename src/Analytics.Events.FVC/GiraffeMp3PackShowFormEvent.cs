/*
 * Stores a wizard session Guid that cannot change; equality stays the default reference
 * comparison.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeMp3PackShowFormEvent : IEvent, IWizardSessionId
    {
        public GiraffeMp3PackShowFormEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
