// Stand-in for the maker's shared Analytics library: the event contracts that the events and
// the monetization code use. The analytics service itself is the host's (see stubs/Host).
using System;

namespace Analytics
{
    /// <summary>
    /// Marks a type as an analytics event.
    /// </summary>
    public interface IEvent
    {
    }

    /// <summary>
    /// An event that belongs to one wizard session.
    /// </summary>
    public interface IWizardSessionId
    {
        Guid WizardSessionId { get; }
    }

    /// <summary>
    /// An event that can be held back; it is sent only while NeedToSend is true.
    /// </summary>
    public interface IDelayedEvent
    {
        bool NeedToSend { get; set; }
    }

    /// <summary>
    /// Takes events for sending.
    /// </summary>
    public interface IAnalytics
    {
        void HandleEvent(IEvent analyticsEvent);
    }
}
