/*
 * Checks StripePayments against a scripted client, and StripePaymentSystem against logging
 * doubles. The client records each request as a short string and answers with the status and body
 * the test set. A test can therefore see whether a card was authorized and then charged or
 * subscribed, and which status a refusal maps to. Authorization comes first, and the token from
 * its answer is passed into the payment request.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Common.Tools;
using Host;
using Monetization.Payments;
using Monetization.Payments.Stripe;
using Xunit;

public class StripeTests
{
    /// <summary>
    /// A test's own Stripe: answers as it is told, paid included, and keeps which request came.
    /// </summary>
    private class Stripe : IStripePaymentsClient
    {
        /// <summary>
        /// Both statuses default to 200 and AuthBody to a token object, so an untouched client
        /// models a successful authorization and payment.
        /// </summary>
        public HttpStatusCode AuthStatus = HttpStatusCode.OK, PaymentStatus = HttpStatusCode.OK;
        public string AuthBody = "{\"id\":\"tok_1\"}";
        public readonly List<string> Requests = new List<string>();

        public Task<HttpResponseMessage> ExecuteCardAuthorizationRequest(string number, string month, string year, string cvc)
            => Answer("auth " + number, AuthStatus, AuthBody);

        /// <summary>
        /// Records the token, country, email and param id but not the offer, so tests can see that
        /// the token from the authorization answer was passed on.
        /// </summary>
        public Task<HttpResponseMessage> ExecuteChargeRequest(string token, IOffer offer, string country, string email, string paramId)
            => Answer($"charge {token} {country} {email} {paramId}", PaymentStatus, "{}");

        public Task<HttpResponseMessage> ExecuteSubscriptionRequest(string token, IOffer offer, string country, string email, string paramId)
            => Answer($"subscription {token} {country} {email} {paramId}", PaymentStatus, "{}");

        private Task<HttpResponseMessage> Answer(string request, HttpStatusCode status, string body)
        {
            Requests.Add(request);
            return Task.FromResult(new HttpResponseMessage(status) { Content = new StringContent(body) });
        }
    }

    private class Offer : IOffer
    {
        public double Price => 49;

        public OfferType Type { get; set; }
    }

    private readonly Stripe _stripe = new Stripe();

    /// <summary>
    /// Pay blocks on Result; the doubles return tasks that have already completed.
    /// </summary>
    private PaymentResult Pay(OfferType type = OfferType.Unlimited)
        => new StripePayments(_stripe).Pay(new Offer { Type = type }, new Customer
        {
            Email = "a@localhost", Country = "US", ParamId = "7",
            Card = new CardInfo { Number = "4242424242424242", Month = "1", Year = "2030", CVC = "123" }
        }).Result;

    /// <summary>
    /// Unlimited is charged and a week subscription goes to the subscription request. In both cases
    /// the authorization with the card number comes first, and tok_1 from AuthBody is used as the
    /// token.
    /// </summary>
    [Theory]
    [InlineData(OfferType.Unlimited, "charge tok_1 US a@localhost 7")]
    [InlineData(OfferType.SubscriptionWeek, "subscription tok_1 US a@localhost 7")]
    public void AuthorizedCardIsChargedForUnlimitedAndSubscribedOtherwise(OfferType type, string payment)
    {
        Assert.Equal(StripeOperationStatus.Success, Pay(type).Status);
        Assert.Equal(new[] { "auth 4242424242424242", payment }, _stripe.Requests);
    }

    [Theory]
    [InlineData("card_error", "number", StripeOperationStatus.InvalidCardNumber)]
    [InlineData("card_error", "cvc", StripeOperationStatus.InvalidCVC)]
    [InlineData("card_error", "exp_year", StripeOperationStatus.InvalidExpiryYear)]
    [InlineData("card_error", "exp_month", StripeOperationStatus.InvalidExpiryMonth)]
    [InlineData("card_error", "address_zip", StripeOperationStatus.Fail)]
    [InlineData("api_error", "number", StripeOperationStatus.Fail)]
    public void RefusedCardGivesTheStatusOfItsErrorAndIsNotCharged(string type, string param, StripeOperationStatus status)
    {
        // A 402 with an error object: card_error on number, cvc, exp_year or exp_month maps to the
        // matching status, while another param or another error type gives Fail. The error's
        // message becomes Diagnostics.
        _stripe.AuthStatus = (HttpStatusCode)402;
        _stripe.AuthBody = $"{{\"error\":{{\"type\":\"{type}\",\"param\":\"{param}\",\"message\":\"bad card\"}}}}";

        var result = Pay();

        Assert.Equal(status, result.Status);
        Assert.Equal("bad card", result.Diagnostics);
        // Only the authorization request was made, so a refusal is not followed by a charge.
        Assert.Single(_stripe.Requests);
    }

    [Fact]
    public void PaymentAnswerOtherThan200IsFail()
    {
        _stripe.PaymentStatus = HttpStatusCode.InternalServerError;
        // Authorization succeeds here; only the payment answer is 500.
        Assert.Equal(StripeOperationStatus.Fail, Pay().Status);
    }

    [Fact]
    public void MalformedJsonAnswerIsFail()
    {
        // A non-JSON authorization body makes Pay return Fail with some diagnostic text instead of
        // throwing.
        _stripe.AuthBody = "<html>";
        var result = Pay();
        Assert.Equal(StripeOperationStatus.Fail, result.Status);
        Assert.NotEmpty(result.Diagnostics);
    }

    [Fact]
    public void StripePaymentSystemSendsTheSessionToAnalyticsBeforeOpening()
    {
        var log = new List<string>();
        var session = Guid.NewGuid();

        // With a web analytics sender, the session id is sent before the in-app opener runs. With
        // null, Pay only opens, so a missing sender is accepted.
        new StripePaymentSystem(new Opener(log), new WebAnalytics(log)).Pay(new PaymentInfo(session));
        new StripePaymentSystem(new Opener(log), null).Pay(new PaymentInfo(session));

        Assert.Equal(new[] { "analytics " + session, "open " + session, "open " + session }, log);
    }

    private class Opener : IStripeInAppOpener
    {
        private readonly List<string> _log;

        public Opener(List<string> log) => _log = log;

        public void OpenInApp(IPaymentInfo paymentInfo) => _log.Add("open " + paymentInfo.PaymentSessionId);
    }

    private class WebAnalytics : IWebPaymentAnalyticsSender
    {
        private readonly List<string> _log;

        public WebAnalytics(List<string> log) => _log = log;

        public void Send(Guid sessionId) => _log.Add("analytics " + sessionId);
    }
}
