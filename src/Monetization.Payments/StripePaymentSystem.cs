/*
 * Starts a Stripe payment by recording the payment session with the analytics sender, which is
 * skipped when no sender was given, and then handing the payment details to the in-app opener.
 */
namespace Monetization.Payments
{
    using Common.Tools;

    public class StripePaymentSystem : IPaymentSystem
    {
        private readonly IStripeInAppOpener _stripeInAppOpener;
        private readonly IWebPaymentAnalyticsSender _paymentAnalyticsSender;

        public StripePaymentSystem(IStripeInAppOpener stripeInAppOpener, IWebPaymentAnalyticsSender paymentAnalyticsSender)
        {
            _stripeInAppOpener = stripeInAppOpener;
            _paymentAnalyticsSender = paymentAnalyticsSender;
        }

        public void Pay(IPaymentInfo paymentInfo)
        {
            _paymentAnalyticsSender?.Send(paymentInfo.PaymentSessionId);
            _stripeInAppOpener.OpenInApp(paymentInfo);
        }
    }
}
