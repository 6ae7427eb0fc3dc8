/*
 * Sends Stripe shopping-cart analytics on opening and on clicking pay, tagged with offer type and
 * discount.
 */
using Monetization.Payments;

namespace Monetization.Services.AnalyticsSenders
{
    public interface IStripeShoppingCartAnalyticsSender
    {
        void SendOpenShoppingCartEvent(bool useStripe, OfferType offerType, bool isDiscountSelling);

        void SendClickPayEvent(OfferType offerType, bool isDiscountSelling);
    }
}
