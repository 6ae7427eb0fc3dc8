/*
 * Wraps an immutable wizard session Guid; with no Equals override, comparison is by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class MegaPackPayPalUnlimitedClickEvent : IEvent, IWizardSessionId
    {
        public MegaPackPayPalUnlimitedClickEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
