/*
 * Checks that each design provider, created through its parameterless constructor with Activator,
 * reports its own fixed OfferDesign, with one row per provider.
 */
using System;
using Monetization.Model;
using Monetization.Services.DesignProviders;
using Xunit;

public class DesignProvidersTests
{
    [Theory]
    [InlineData(typeof(DefaultOfferDesignProvider), OfferDesign.Default)]
    [InlineData(typeof(MegaPackOfferDesignProvider), OfferDesign.NewMegaPack)]
    [InlineData(typeof(MegaPackEverywhereOfferDesignProvider), OfferDesign.MegaPackEverywhere)]
    [InlineData(typeof(AdvancedSubscriptionOfferDesignProvider), OfferDesign.WeekAdvancedSubscription)]
    public void EachProviderGivesItsDesign(Type provider, OfferDesign design)
        => Assert.Equal(design, ((IOfferDesignProvider)Activator.CreateInstance(provider)).GetOfferDesign());
}
