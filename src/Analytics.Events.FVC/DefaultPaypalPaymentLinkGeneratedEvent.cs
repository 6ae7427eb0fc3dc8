namespace Analytics.Events.FVC
{
    /// <summary>
    /// Carries no data; the type alone marks a PayPal link that fell back to the default one.
    /// </summary>
    public class DefaultPaypalPaymentLinkGeneratedEvent : IEvent
    {
    }
}
