using System;
using System.Globalization;
using System.Net.Http;
using Analytics.Events.FVC;
using Common.Tools;
using Common.Tools.HashCalculators;
using Host;
using Monetization.Model;
using Monetization.Packs;
using Monetization.Payments;
using Monetization.Payments.Stripe;
using Monetization.Services.AnalyticsSenders;
using Monetization.Services.DesignProviders;
using Monetization.Services.ReactivateKey;

/// <summary>
/// Does the host program's part: creates the libraries' classes with the stubs/Host stand-ins and
/// runs each job once, printing what comes back.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Printing every event with its property values instead of sending it; shared by the
        // shopping cart, reactivation and PayPal jobs below.
        var analytics = new ConsoleAnalytics();
        // Six-month subscription at 59.94, reused by the state machine, the analytics senders,
        // Stripe payments and the per-month price job.
        var offer = new SubscriptionOffer(59.94, Products.MegaPackEverywhere, PackType.MegaPackEverywhere, OfferType.SubscriptionSixMonths);

        Job("1. Analytics events");
        foreach (var item in new[] { new ItemAddedSuccessEvent("a.mp4", AddedItemSource.DragAndDrop, AddedItemType.Video),
                                     new ItemAddedSuccessEvent("b.mp3", AddedItemSource.Clipboard, AddedItemType.Audio) })
        {
            Console.WriteLine($"  {item.FileId}: {item.Source.ToAnalyticsString()}, {item.Type.ToAnalyticsString()}");
        }
        // The same Guid goes into both events of the first comparison and a fresh one into the
        // second, so the two lines show whether Equals depends on the session id.
        var session = Guid.NewGuid();
        Console.WriteLine($"  same session equal: {new GoldPackShowWizardFromAdsEvent(session).Equals(new GoldPackShowWizardFromAdsEvent(session))}");
        Console.WriteLine($"  other session equal: {new GoldPackShowWizardFromAdsEvent(session).Equals(new GoldPackShowWizardFromAdsEvent(Guid.NewGuid()))}");

        Job("2. GoldPack (the licence server refuses every key)");
        // The storage starts holding STORED-KEY, so the first line shows what GoldPack does with a
        // key it finds at start while the checker refuses it.
        var storage = new MemoryLicenseStorage("STORED-KEY");
        var pack = new GoldPack(storage, new RefusingLicenseChecker());
        pack.Activated += p => Console.WriteLine("  Activated raised");
        // Read gives null once Delete has run, which prints as none.
        Console.WriteLine($"  IsInstalled: {pack.IsInstalled}; stored key: {storage.Read() ?? "none"}");
        // The empty string is tried as well as a non-empty key, and the stored key is printed
        // after each call to show whether it was kept, replaced or deleted.
        foreach (var key in new[] { "OTHER-KEY", "" })
        {
            pack.Activate(key);
            Console.WriteLine($"  Activate(\"{key}\"): IsInstalled {pack.IsInstalled}; stored key: {storage.Read() ?? "none"}");
        }

        Job("3. MegaPackEverywhereStateMachine");
        // ImmediateExecutor runs each action on the calling thread as soon as it is handed over,
        // so any event the machine raises through it prints inside Fire, before the state line.
        var machine = new MegaPackEverywhereStateMachine(new ImmediateExecutor());
        machine.OfferShow += (s, e) => Console.WriteLine("  event OfferShow");
        machine.DiscountOfferShow += (s, e) => Console.WriteLine("  event DiscountOfferShow");
        machine.UrlPayPalOpening += (s, e) => Console.WriteLine($"  event UrlPayPalOpening: {e.Offer.Type} at {e.Offer.Price}");
        machine.UrlFastspringOpening += (s, e) => Console.WriteLine($"  event UrlFastspringOpening: {e.Offer.Type}");
        machine.EnterKeyShow += (s, e) => Console.WriteLine("  event EnterKeyShow");
        machine.EnterKeyTyping += (s, e) => Console.WriteLine($"  event EnterKeyTyping: {e.Key}");
        machine.EnterKeyAccept += (s, e) => Console.WriteLine($"  event EnterKeyAccept: {e.Key}");
        machine.EnterKeyInstalled += (s, e) => Console.WriteLine($"  event EnterKeyInstalled: {e.Key}");
        machine.SuccessDialog += (s, e) => Console.WriteLine("  event SuccessDialog");
        // CurrentState is read when the event fires, so it shows the state at that moment, not the
        // state after Fire returns.
        machine.Completed += () => Console.WriteLine($"  event Completed (state {machine.CurrentState})");
        // Passes the trigger and its extra values on unchanged, then prints the trigger with the
        // state it led to, e.g. OfferShow -> Offer if the machine moves there.
        void Fire(MegaPackEverywhereStateMachineTrigger trigger, params object[] parameters)
        {
            machine.Fire(trigger, parameters);
            Console.WriteLine($"  {trigger} -> {machine.CurrentState}");
        }
        Fire(MegaPackEverywhereStateMachineTrigger.OfferShow);
        // The offer is the trigger's parameter; the UrlPayPalOpening handler prints its type and
        // price from OfferAcceptedEventArgs.
        Fire(MegaPackEverywhereStateMachineTrigger.OfferPayPalButtonClicked, offer);
        Fire(MegaPackEverywhereStateMachineTrigger.UrlOpened);
        // A partial key and then a full one are typed before the full one is accepted, so each
        // EnterKeyTyping event shows the text as it stands.
        Fire(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping, "ABCD");
        Fire(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping, "ABCD-1234");
        Fire(MegaPackEverywhereStateMachineTrigger.EnterKeyAccept, "ABCD-1234");
        Fire(MegaPackEverywhereStateMachineTrigger.SuccessDialogShow);
        Fire(MegaPackEverywhereStateMachineTrigger.SuccessDialogOkClicked);
        try
        {
            // Fired again after the success dialog's OK; if the machine throws an
            // InvalidOperationException, it is printed instead of ending the run.
            Fire(MegaPackEverywhereStateMachineTrigger.UrlOpened);
        }
        catch (InvalidOperationException exception)
        {
            // Trailing whitespace is cut and every line after the first is indented four more
            // spaces, e.g. "A\nB" prints as "  error: A" then "    B".
            Console.WriteLine("  error: " + exception.Message.TrimEnd().Replace(Environment.NewLine, Environment.NewLine + "    "));
        }

        Job("4. PackAnalyticsSender");
        // Each ConsoleOfferAnalyticsSender implements both sender interfaces, so the same object
        // is added as the offer sender and the discount sender, and both names appear in what
        // follows.
        var senders = PackAnalyticsSender.Create();
        foreach (var name in new[] { "first sender", "second sender" })
        {
            var sender = new ConsoleOfferAnalyticsSender(name);
            senders.WithOfferAnalyticsSender(sender).WithDiscountOfferAnalyticsSender(sender);
        }
        senders.SendShowOfferEvent("MegaPackEverywhere", "menu");
        senders.SendPaySelectedEvent(offer, "PayPal");
        senders.SendShowDiscountOfferEvent("MegaPackEverywhere");

        Job("5. StripeShoppingCartAnalyticsSender");
        var cart = new StripeShoppingCartAnalyticsSender(analytics);
        // The first call passes true for useStripe and isDiscountSelling with RemoveBranding; the
        // second passes MegaPack with no discount.
        cart.SendOpenShoppingCartEvent(true, OfferType.RemoveBranding, true);
        cart.SendClickPayEvent(OfferType.MegaPack, false);

        Job("6. Offer design providers");
        foreach (IOfferDesignProvider provider in new IOfferDesignProvider[] { new DefaultOfferDesignProvider(), new MegaPackOfferDesignProvider(),
                                                                               new MegaPackEverywhereOfferDesignProvider(), new AdvancedSubscriptionOfferDesignProvider() })
        {
            Console.WriteLine($"  {provider.GetType().Name}: {provider.GetOfferDesign()}");
        }

        // RefusingReactivateKeyApi answers IsSuccess false with DaysBeforeNextActivation 3 and no
        // Message. ReactivateKeyTexts puts that date in the {0} of its failure text.
        Job("7. ReactivateKeyService (the licence server refuses, next try in 3 days)");
        var reactivation = new ReactivateKeyService(new ConsoleDialogShower(), new RefusingReactivateKeyApi(3),
            new MachineNameHashCalculator(), new ReactivateKeyTexts(), analytics);
        // Both values of CanReactivate are handed in, so the output shows what the service does
        // when moving the key is allowed and when it is not.
        foreach (var canReactivate in new[] { true, false })
        {
            Console.WriteLine($"  HandleKeyValidationResult(CanReactivate {canReactivate})");
            reactivation.HandleKeyValidationResult(new KeyValidationResult { CanReactivate = canReactivate });
        }
        Console.WriteLine($"  TryReactivateKey: {reactivation.TryReactivateKey("ABCD-1234")}");

        Job("8. ServerSuppliedPayPalPayment");
        // FallbackUriProvider returns this Uri whatever parameters it gets.
        var fallback = new FallbackUriProvider(new Uri("http://localhost/paypal/default"));
        // A first period of 7 days (unit D) at 1.99, then 9.99 a period after that.
        var subscription = new PayPalAdvancedSubscriptionModel { FirstPaymentPrice = 1.99, AfterPaymentPrice = 9.99, FirstPeriodLength = 7, FirstPeriodTimeUnit = "D" };
        // The HttpClient's handler answers every request at once with the checkout Uri plus the
        // request's query, less api_version, so no network is used.
        var payment = new ServerSuppliedPayPalPayment("MegaPackEverywhere", 29.99, "uk", new ConsoleWebPaymentAnalyticsSender(),
            new EnvironmentProvider(ApplicationEnvironment.Production), analytics,
            new HttpClient(new PaymentServerHandler(new Uri("http://localhost/paypal/checkout"))), "USD", fallback, subscription, 5);
        // Set before GenerateLink, so the link is built with this session.
        payment.AnalyticSessionGuid = Guid.NewGuid();
        Console.WriteLine("  from the payment server: " + payment.GenerateLink());
        // With null in place of the HttpClient and the last two arguments left out, this link
        // cannot come from PaymentServerHandler.
        var unreachable = new ServerSuppliedPayPalPayment("MegaPackEverywhere", 29.99, "en-US", new ConsoleWebPaymentAnalyticsSender(),
            new EnvironmentProvider(ApplicationEnvironment.Production), analytics, null, "USD", fallback);
        Console.WriteLine("  with no HttpClient given: " + unreachable.GenerateLink());

        Job("9. StripePayments (the Stripe stand-in takes no payment)");
        var stripe = new StripePayments(new StripeClientStandIn());
        // The first number passes the stub's Luhn check. Changing its last digit from 2 to 1
        // lowers the sum by one, so the second fails and is reported as a bad number.
        foreach (var number in new[] { "4242 4242 4242 4242", "4242 4242 4242 4241" })
        {
            // Next year is used so that the stub's expiry-year check passes whatever day the
            // program runs.
            var card = new CardInfo { Number = number, Month = "12", Year = (DateTime.Today.Year + 1).ToString(), CVC = "123" };
            // Result blocks on Pay's task; the stub's answers are tasks that are already complete.
            var result = stripe.Pay(offer, new Customer { Email = "buyer@localhost", Country = "US", ParamId = "1", Card = card }).Result;
            Console.WriteLine($"  card {number}: {result.Status} {result.Diagnostics}");
        }

        Job("10. StripePaymentSystem");
        new StripePaymentSystem(new ConsoleStripeInAppOpener(), new ConsoleWebPaymentAnalyticsSender()).Pay(new PaymentInfo(Guid.NewGuid()));

        Job("11. SubscriptionOffer");
        // InvariantCulture keeps the decimal point a dot whatever the machine's culture.
        Console.WriteLine($"  six months at {offer.Price}: {offer.PerMonthPrice.ToString(CultureInfo.InvariantCulture)} a month");
        try
        {
            // Unlimited is used as the offer type of a subscription offer; an ArgumentException
            // from the constructor is printed rather than ending the run.
            new SubscriptionOffer(99, Products.MegaPackEverywhere, PackType.MegaPackEverywhere, OfferType.Unlimited);
        }
        catch (ArgumentException exception)
        {
            Console.WriteLine($"  Unlimited: {exception.Message}");
        }
    }

    /// <summary>
    /// The blank line first separates each job's output from the one before.
    /// </summary>
    private static void Job(string title) => Console.WriteLine(Environment.NewLine + title);
}
