/*
 * Tags the event with a wizard session Guid, set once; instances compare by reference, not by id.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeGoldPackShowFormEvent : IEvent, IWizardSessionId
    {
        public GiraffeGoldPackShowFormEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
