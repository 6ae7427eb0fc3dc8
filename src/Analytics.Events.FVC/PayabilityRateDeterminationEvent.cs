/*
 * Reports how long a determination took and whether it succeeded, both fixed at construction. The
 * nested enum has two members with implicit values, Success = 0 and Fail = 1, so
 * default(DeterminationStatus) is Success.
 */
using System;

namespace Analytics.Events.FVC
{
    public class PayabilityRateDeterminationEvent : IEvent
    {
        public PayabilityRateDeterminationEvent(TimeSpan elapsed, DeterminationStatus determinationStatus)
        {
            Elapsed = elapsed;
            Status = determinationStatus;
        }

        /// <summary>
        /// Elapsed is not checked, so a zero or negative TimeSpan is stored unchanged.
        /// </summary>
        public TimeSpan Elapsed { get; }
        public DeterminationStatus Status { get; }

        public enum DeterminationStatus
        {
            Success,
            Fail
        }
    }
}
