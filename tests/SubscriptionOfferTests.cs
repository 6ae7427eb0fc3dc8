/*
 * Checks SubscriptionOffer's per-month price and its refusal of non-subscription offer types. The
 * Offer helper builds a MegaPackEverywhere subscription and is shared with other test classes.
 */
using System;
using Monetization.Payments;
using Xunit;

public class SubscriptionOfferTests
{
    /// <summary>
    /// A price of 3 gives 13 a month for a week (3 × 52 ÷ 12), 3 for a month and 0.5 for six
    /// months, compared to six decimal places.
    /// </summary>
    [Theory]
    [InlineData(OfferType.SubscriptionWeek, 13)]
    [InlineData(OfferType.SubscriptionMonth, 3)]
    [InlineData(OfferType.SubscriptionSixMonths, 0.5)]
    public void PerMonthPriceSpreadsPriceOverTheDuration(OfferType type, double perMonth)
        => Assert.Equal(perMonth, Offer(3, type).PerMonthPrice, 6);

    [Fact]
    public void RejectsATypeThatIsNotASubscription()
        => Assert.Throws<ArgumentException>(() => Offer(3, OfferType.Unlimited));

    internal static SubscriptionOffer Offer(double price, OfferType type)
        => new SubscriptionOffer(price, Products.MegaPackEverywhere, PackType.MegaPackEverywhere, type);
}
