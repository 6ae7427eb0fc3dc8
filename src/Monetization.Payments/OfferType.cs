/*
 * Names the kinds of offer sold: packs, subscriptions of set lengths and Unlimited.
 */
namespace Monetization.Payments
{
    public enum OfferType
    {
        RemoveBranding,
        MegaPack,
        MegaPackEverywhere,
        GoldPack,
        Subscription,
        SubscriptionWeek,
        SubscriptionMonth,
        SubscriptionSixMonths,
        Unlimited
    }
}
