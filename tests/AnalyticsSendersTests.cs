/*
 * Checks two analytics senders. PackAnalyticsSender is built with a fluent chain, and the test
 * expects it to pass each call to every sender registered for that kind of call, in registration
 * order. StripeShoppingCartAnalyticsSender's events are read back from a RecordingAnalytics. The
 * private Sender writes one line per call into a list shared by several instances, so the order of
 * lines shows the order of dispatch. Offers come from SubscriptionOfferTests.Offer, so their
 * prices are fixed numbers.
 */
using System;
using System.Collections.Generic;
using Monetization.Payments;
using Monetization.Services.AnalyticsSenders;
using SplitTesting;
using SplitTesting.Tests;
using Xunit;
using static Analytics.Events.FVC.SplitTests.RemoveBrandingStripeShoppingCart;

public class AnalyticsSendersTests
{
    /// <summary>
    /// Implements both sender interfaces so one class can be registered as either kind; the name
    /// prefix tells the instances apart in the shared log.
    /// </summary>
    private class Sender : IOfferAnalyticsSender, IDiscountOfferAnalyticsSender
    {
        private readonly string _name;
        private readonly List<string> _log;

        public Sender(string name, List<string> log)
        {
            _name = name;
            _log = log;
        }

        public void SendShowOfferEvent(string packName, string source = null) => _log.Add($"{_name} show {packName} {source}");

        /// <summary>
        /// When source is left null it interpolates as empty, leaving a trailing space on the line.
        /// </summary>
        public void SendPaySelectedEvent(IOffer offer, string paymentSystem, string source = null) => _log.Add($"{_name} pay {offer.Price} {paymentSystem} {source}");

        public void SendShowDiscountOfferEvent(string packName) => _log.Add($"{_name} discount show {packName}");

        public void SendPaySelectedDiscountEvent(IOffer offer, string paymentSystem) => _log.Add($"{_name} discount pay {offer.Price} {paymentSystem}");
    }

    [Fact]
    public void PackAnalyticsSenderPassesEachCallToEverySenderOfItsKindInOrder()
    {
        var log = new List<string>();
        // Sender 3 is registered only as a discount sender, so it must not appear on the plain
        // show and pay lines. Senders 1 and 2 also implement the discount interface, but they must
        // not appear on the discount lines.
        var sender = PackAnalyticsSender.Create()
            .WithOfferAnalyticsSender(new Sender("1", log)).WithOfferAnalyticsSender(new Sender("2", log))
            .WithDiscountOfferAnalyticsSender(new Sender("3", log));
        var offer = SubscriptionOfferTests.Offer(4, OfferType.SubscriptionWeek);

        sender.SendShowOfferEvent("pack", "menu");
        sender.SendPaySelectedEvent(offer, "PayPal");
        sender.SendShowDiscountOfferEvent("pack");
        sender.SendPaySelectedDiscountEvent(offer, "Stripe");

        // '1 pay 4 PayPal ' ends in a space because SendPaySelectedEvent was called without a
        // source.
        Assert.Equal(new[] { "1 show pack menu", "2 show pack menu", "1 pay 4 PayPal ", "2 pay 4 PayPal ", "3 discount show pack", "3 discount pay 4 Stripe" }, log);
    }

    /// <summary>
    /// RemoveBranding with a discount gets the discount-selling source and without one the plain
    /// offer source; MegaPack with a discount still gets MegaPackOffer; useStripe true reports
    /// "Stripe" and false reports "FS".
    /// </summary>
    [Theory]
    [InlineData(true, OfferType.RemoveBranding, true, "Stripe", EventSource.RemoveBrandingOfferDiscountOfferDiscountSelling)]
    [InlineData(false, OfferType.RemoveBranding, false, "FS", EventSource.RemoveBrandingOffer)]
    [InlineData(true, OfferType.MegaPack, true, "Stripe", EventSource.MegaPackOffer)]
    public void ShoppingCartEventsCarryTheGroupThePaymentSystemAndTheSource(bool useStripe, OfferType offerType, bool discount, string paymentSystem, EventSource source)
    {
        var analytics = new RecordingAnalytics();
        var sender = new StripeShoppingCartAnalyticsSender(analytics);

        sender.SendOpenShoppingCartEvent(useStripe, offerType, discount);
        sender.SendClickPayEvent(offerType, discount);

        var show = analytics.Single<Show>();
        // SplitTests keeps the group drawn on the first ask for each test type, so the sender and
        // this assertion see the same randomly drawn group.
        Assert.Equal(SplitTests.GetSplitTestGroupFor<RemoveBrandingStripeShoppingCartSplitTest>(), show.Group);
        Assert.Equal(paymentSystem, show.PaymentSystem);
        Assert.Equal(source, show.EventSource);
        Assert.Equal(source, analytics.Single<ClickPay>().EventSource);
    }

    [Fact]
    public void ShoppingCartEventForAnOfferTypeWithoutSourceThrows()
    {
        var sender = new StripeShoppingCartAnalyticsSender(new RecordingAnalytics());
        // GoldPack and Subscription have no shopping-cart source, so both the open and the click
        // call are expected to throw.
        Assert.Throws<ArgumentException>(() => sender.SendOpenShoppingCartEvent(true, OfferType.GoldPack, false));
        Assert.Throws<ArgumentException>(() => sender.SendClickPayEvent(OfferType.Subscription, false));
    }
}
