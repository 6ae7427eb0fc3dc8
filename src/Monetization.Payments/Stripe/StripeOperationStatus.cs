/*
 * Outcomes of a Stripe operation: success, failure, or which card field failed.
 */
namespace Monetization.Payments.Stripe
{
    public enum StripeOperationStatus
    {
        Success,
        Fail,
        InvalidCardNumber,
        InvalidCVC,
        InvalidExpiryYear,
        InvalidExpiryMonth
    }
}
