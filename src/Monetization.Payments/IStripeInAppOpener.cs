namespace Monetization.Payments
{
    /// <summary>
    /// Opens the in-app card checkout for a payment.
    /// </summary>
    public interface IStripeInAppOpener
    {
        void OpenInApp(IPaymentInfo paymentInfo);
    }
}
