// Stand-ins for the host program's UI and settings: the executor runs each action at once on the
// caller's thread, in place of WPF's dispatcher; dialogs, the in-app Stripe checkout and the
// analytics senders write what they are asked to show or send.
using System;
using Common.DravotoDialogs;
using Common.Tools;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;
using Monetization.Services.AnalyticsSenders;
using Monetization.Services.ReactivateKey;

namespace Host
{
    public class ImmediateExecutor : IExecutor
    {
        public void Execute(Action action) => action();

        public void Execute(Action<object> action, object parameter) => action(parameter);
    }

    public class EnvironmentProvider : IEnvironmentProvider
    {
        private readonly ApplicationEnvironment _environment;

        public EnvironmentProvider(ApplicationEnvironment environment)
        {
            _environment = environment;
        }

        public ApplicationEnvironment GetEnvironment() => _environment;
    }

    public class ConsoleDialogShower : IDravotoDialogShower
    {
        public void Show(string title, string text, DravotoDialogIcon icon)
            => Console.WriteLine($"  [dialog] {icon}: {title}: {text}");
    }

    public class ConsoleStripeInAppOpener : IStripeInAppOpener
    {
        public void OpenInApp(IPaymentInfo paymentInfo)
            => Console.WriteLine($"  [ui] Stripe checkout opened for payment session {paymentInfo.PaymentSessionId}");
    }

    public class ConsoleWebPaymentAnalyticsSender : IWebPaymentAnalyticsSender
    {
        public void Send(Guid sessionId) => Console.WriteLine($"  [web payment analytics] session {sessionId}");
    }

    public class ConsoleOfferAnalyticsSender : IOfferAnalyticsSender, IDiscountOfferAnalyticsSender
    {
        private readonly string _name;

        public ConsoleOfferAnalyticsSender(string name)
        {
            _name = name;
        }

        public void SendShowOfferEvent(string packName, string source = null)
            => Console.WriteLine($"  [{_name}] show offer {packName}, source {source ?? "none"}");

        public void SendPaySelectedEvent(IOffer offer, string paymentSystem, string source = null)
            => Console.WriteLine($"  [{_name}] pay selected {offer.Type} at {offer.Price} by {paymentSystem}, source {source ?? "none"}");

        public void SendShowDiscountOfferEvent(string packName)
            => Console.WriteLine($"  [{_name}] show discount offer {packName}");

        public void SendPaySelectedDiscountEvent(IOffer offer, string paymentSystem)
            => Console.WriteLine($"  [{_name}] pay selected discount {offer.Type} at {offer.Price} by {paymentSystem}");
    }

    public class ReactivateKeyTexts : IReactivateKeyTextProvider
    {
        public string ReactivationSuccessTitleText => "Key reactivated";

        public string ReactivationSuccessText => "Your key now works on this computer.";

        public string ReactivationFailedTitleText => "Key not reactivated";

        public string ReactivationFailedText => "This key can be moved again from {0}.";
    }

    /// <summary>
    /// Gives the fallback payment link that it was given.
    /// </summary>
    public class FallbackUriProvider : IUriProvider
    {
        private readonly Uri _uri;

        public FallbackUriProvider(Uri uri)
        {
            _uri = uri;
        }

        public Uri ProvideUri(PaymentQueryParametersModel parameters) => _uri;
    }

    public class PaymentInfo : IPaymentInfo
    {
        public PaymentInfo(Guid paymentSessionId)
        {
            PaymentSessionId = paymentSessionId;
        }

        public Guid PaymentSessionId { get; }
    }
}
