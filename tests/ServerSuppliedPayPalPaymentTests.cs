/*
 * Checks how ServerSuppliedPayPalPayment asks a payment server for a checkout link. The HTTP
 * client sits on a fake handler that records the requested address and either answers with a link
 * or throws the HttpRequestException a dead network gives. The expected addresses show the host
 * chosen by environment and the country taken from the culture. They also show a custom parameter
 * carrying the analytics session, and discount_amount left out when the discount is zero.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Analytics.Events.FVC;
using Common.Tools;
using Host;
using Monetization.Payments;
using Xunit;

public class ServerSuppliedPayPalPaymentTests
{
    /// <summary>
    /// Keeps the requested link and answers with a checkout link, or fails as a network would.
    /// </summary>
    private class PaymentServer : HttpMessageHandler
    {
        public string Requested;
        public bool Unreachable;

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // OriginalString keeps the address as it was built, so the comparison checks the exact
            // query text.
            Requested = request.RequestUri.OriginalString;
            return Unreachable
                ? Task.FromException<HttpResponseMessage>(new HttpRequestException("no route"))
                : Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("https://checkout.localhost/1") });
        }
    }

    private static readonly Guid Session = Guid.NewGuid();
    /// <summary>
    /// custom is the Base64 of a small JSON object naming the session. Session is static, so the
    /// expected text and the AnalyticSessionGuid given to each payment agree.
    /// </summary>
    private static readonly string Custom = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"analytics\":\"" + Session + "\"}"));
    private readonly PaymentServer _server = new PaymentServer();
    private readonly RecordingAnalytics _analytics = new RecordingAnalytics();

    /// <summary>
    /// AnalyticSessionGuid is set in the initializer, after construction, and it still appears in
    /// the request, so the address is built when GenerateLink runs.
    /// </summary>
    private ServerSuppliedPayPalPayment Payment(ApplicationEnvironment environment, string culture, double discount, PayPalAdvancedSubscriptionModel subscription = null)
        => new ServerSuppliedPayPalPayment("pack", 9.99, culture, null, new EnvironmentProvider(environment), _analytics, new HttpClient(_server),
            "USD", new FallbackUriProvider(new Uri("https://fallback.localhost/pay")), subscription, discount) { AnalyticSessionGuid = Session };

    /// <summary>
    /// The specific culture en-US gives US and the neutral "uk" gives UA, while "zh-Hans" gives an
    /// empty country. Staging switches the host, and a non-zero discount appends discount_amount.
    /// </summary>
    [Theory]
    [InlineData(ApplicationEnvironment.Production, "en-US", 0, "https://payments.example/api/PaymentUrl?api_version=2&price=9.99&country=US&custom={0}&product_name=pack&currency=USD")]
    [InlineData(ApplicationEnvironment.Staging, "uk", 2.5, "https://staging-payments.example/api/PaymentUrl?api_version=2&price=9.99&country=UA&custom={0}&product_name=pack&currency=USD&discount_amount=2.5")]
    [InlineData(ApplicationEnvironment.Production, "zh-Hans", 0, "https://payments.example/api/PaymentUrl?api_version=2&price=9.99&country=&custom={0}&product_name=pack&currency=USD")]
    public void RequestsTheLinkFromThePaymentServer(ApplicationEnvironment environment, string culture, double discount, string requested)
    {
        Assert.Equal("https://checkout.localhost/1", Payment(environment, culture, discount).GenerateLink());
        Assert.Equal(string.Format(requested, Custom), _server.Requested);
        // A successful request sends no analytics event.
        Assert.Empty(_analytics.Events);
    }

    [Fact]
    public void AdvancedSubscriptionSendsItsPricesWithADecimalPointUnderAGermanCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // German formatting writes decimals with a comma, but the expected address has points. The
        // finally block restores the thread's culture so later tests are unaffected.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var subscription = new PayPalAdvancedSubscriptionModel { AfterPaymentPrice = 19.5, FirstPaymentPrice = 1.25, FirstPeriodLength = 7, FirstPeriodTimeUnit = "D" };
            Payment(ApplicationEnvironment.Production, "de-DE", 0.5, subscription).GenerateLink();
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }

        // With a subscription, price is the after-payment price 19.5 rather than the 9.99 given to
        // the constructor, and the first-period fields follow discount_amount.
        Assert.Equal($"https://payments.example/api/PaymentUrl?api_version=2&price=19.5&country=DE&custom={Custom}&product_name=pack&currency=USD"
            + "&discount_amount=0.5&first_payment_price=1.25&first_period_length=7&first_period_time_unit=D", _server.Requested);
    }

    [Fact]
    public void NetworkFailureGivesTheFallbackLinkAndItsEvent()
    {
        _server.Unreachable = true;

        // When the request throws, GenerateLink returns the fallback provider's address and sends
        // one DefaultPaypalPaymentLinkGeneratedEvent.
        Assert.Equal("https://fallback.localhost/pay", Payment(ApplicationEnvironment.Production, "en-US", 0).GenerateLink());
        Assert.IsType<DefaultPaypalPaymentLinkGeneratedEvent>(Assert.Single(_analytics.Events));
    }
}
