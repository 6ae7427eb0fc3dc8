/*
 * Stores a read-only wizard session Guid; instances compare by reference, not by that id.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GiraffeWebPackShowFormEvent : IEvent, IWizardSessionId
    {
        public GiraffeWebPackShowFormEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
