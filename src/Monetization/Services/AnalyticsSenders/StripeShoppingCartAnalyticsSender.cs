/*
 * Reports events for the Stripe shopping-cart split test to analytics. Opening the cart sends the
 * user's test group, a payment processor label and a source; clicking pay sends the source alone.
 * GetEventSource turns the offer type and the discount flag into that source.
 */
#region using

using System;
using Analytics;
using static Analytics.Events.FVC.SplitTests.RemoveBrandingStripeShoppingCart;
using Monetization.Payments;
using SplitTesting;
using SplitTesting.Tests;

#endregion

namespace Monetization.Services.AnalyticsSenders
{
    [RemoveExperiment(typeof(RemoveBrandingStripeShoppingCartSplitTest))]
    public class StripeShoppingCartAnalyticsSender : IStripeShoppingCartAnalyticsSender
    {
        private readonly IAnalytics _analytics;

        public StripeShoppingCartAnalyticsSender(IAnalytics analytics)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// useStripe only chooses the label, "Stripe" when true and "FS" otherwise.
        /// </summary>
        public void SendOpenShoppingCartEvent(bool useStripe, OfferType offerType, bool isDiscountSelling)
        {
            EventSource source = GetEventSource(offerType, isDiscountSelling);
            _analytics.HandleEvent(new Show(SplitTests.GetSplitTestGroupFor<RemoveBrandingStripeShoppingCartSplitTest>(),
                useStripe ? @"Stripe" : @"FS", source));
        }

        public void SendClickPayEvent(OfferType offerType, bool isDiscountSelling)
        {
            EventSource source = GetEventSource(offerType, isDiscountSelling);
            _analytics.HandleEvent(new ClickPay(source));
        }

        /// <summary>
        /// Only remove-branding and mega-pack offers have a source, and the discount flag matters
        /// only for remove branding. Any other offer type, listed or not, throws ArgumentException,
        /// so both public methods throw before sending anything. For example, GoldPack with either
        /// flag throws, while RemoveBranding with the flag set gives the discount-selling source.
        /// </summary>
        private EventSource GetEventSource(OfferType offerType, bool isDiscountSelling)
        {
            switch (offerType)
            {
                case OfferType.RemoveBranding:
                    return isDiscountSelling ? EventSource.RemoveBrandingOfferDiscountOfferDiscountSelling : EventSource.RemoveBrandingOffer;
                case OfferType.MegaPack:
                    return EventSource.MegaPackOffer;
                case OfferType.MegaPackEverywhere:
                case OfferType.GoldPack:
                case OfferType.Subscription:
                default:
                    throw new ArgumentException($"Can't map OfferType {offerType} to any RemoveBrandingStripeShoppingCart.EventSource");
            }
        }
    }
}
