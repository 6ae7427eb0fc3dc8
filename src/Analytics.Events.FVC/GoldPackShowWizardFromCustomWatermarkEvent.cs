/*
 * Stores a read-only wizard session Guid; with no Equals override, instances compare by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class GoldPackShowWizardFromCustomWatermarkEvent : IEvent, IWizardSessionId
    {
        public GoldPackShowWizardFromCustomWatermarkEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
