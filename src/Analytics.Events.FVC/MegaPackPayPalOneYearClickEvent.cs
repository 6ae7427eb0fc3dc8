/*
 * Holds a wizard session Guid fixed at construction; equality is by reference.
 */
using System;

namespace Analytics.Events.FVC
{
    public class MegaPackPayPalOneYearClickEvent : IEvent, IWizardSessionId
    {
        public MegaPackPayPalOneYearClickEvent(Guid wizardSessionId)
        {
            WizardSessionId = wizardSessionId;
        }

        public Guid WizardSessionId { get; }
    }
}
