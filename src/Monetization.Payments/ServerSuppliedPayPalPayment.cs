/*
 * Builds a PayPal payment link by asking a payments server for it. GenerateLink picks the
 * production or staging query template by environment, fills in price, country, encoded analytics
 * data, product and currency, adds optional discount and first-period parameters, and fetches the
 * link text with a blocking GET. On a network failure or cancellation it falls back to a default
 * URI from the provider and reports that to analytics. The country is taken from the culture name
 * and then remapped through a small table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Analytics;
using Analytics.Events.FVC;
using Common.Tools;
using Common.Tools.Web;
using Monetization.Payments;
using Monetization.Payments.DefaultPaymentUriProviders;

namespace Monetization.Payments
{
    public class ServerSuppliedPayPalPayment : WebPayment
    {
        private readonly string UrlBase;
        private readonly string UrlBaseStaging;
        private readonly string _productId;
        private readonly double _paymentAmount;
        private readonly string _cultureName;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IAnalytics _analytics;
        private readonly HttpClient _httpClient;
        private readonly string _currency;
        private readonly IUriProvider _uriProvider;
        private readonly double _discountAmount;
        private readonly PayPalAdvancedSubscriptionModel _advancedSubscription;

        /// <summary>
        /// Delegates common setup to the other constructor, then adds the advanced subscription,
        /// which makes GenerateLink send the after-payment price plus first-period parameters.
        /// </summary>
        public ServerSuppliedPayPalPayment(string productId, double paymentAmount, string cultureName,
            IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider,
            IAnalytics analytics, HttpClient httpClient, string currency,
            IUriProvider uriProvider, PayPalAdvancedSubscriptionModel advancedSubscription, double discountAmount = 0)
            :this(productId, paymentAmount, cultureName, webPaymentAnalyticsSender, environmentProvider,
            analytics, httpClient, currency,
            uriProvider, discountAmount)
        {
            _advancedSubscription = advancedSubscription;
        }

        /// <summary>
        /// A culture name of "uk" becomes "UK" in ExtractCountryCode and is sent as "UA"; codes not
        /// listed pass through unchanged.
        /// </summary>
        private readonly Dictionary<string, string> _convertToPayPalCountryCodes = new Dictionary<string, string>()
        {
            {"UK", "UA"},
            {"DA", "DK"}
        };

        public ServerSuppliedPayPalPayment(string productId, double paymentAmount, string cultureName, 
            IWebPaymentAnalyticsSender webPaymentAnalyticsSender, IEnvironmentProvider environmentProvider, 
            IAnalytics analytics, HttpClient httpClient, string currency, IUriProvider uriProvider, double discountAmount = 0)
            : base(webPaymentAnalyticsSender)
        {
            UrlBase =
                "https://payments.example/api/PaymentUrl?api_version=2&price={0}&country={1}&custom={2}&product_name={3}&currency={4}";

            UrlBaseStaging =
                "https://staging-payments.example/api/PaymentUrl?api_version=2&price={0}&country={1}&custom={2}&product_name={3}&currency={4}";

            AnalyticSessionGuid = Guid.Empty;

            _productId = productId;
            _paymentAmount = paymentAmount;
            _cultureName = cultureName;
            _environmentProvider = environmentProvider;
            _analytics = analytics;
            _httpClient = httpClient;
            _currency = currency;
            _uriProvider = uriProvider;
            _discountAmount = discountAmount;
        }

        public override string GenerateLink()
        {
            // Any environment other than Production uses the staging template.
            var urlBase = _environmentProvider.GetEnvironment() == ApplicationEnvironment.Production
                ? UrlBase 
                : UrlBaseStaging;

            var twoLettersCountryCode = ConvertToPayPalCountry(ExtractCountryCode(_cultureName));
            var encodedStruct = ObjectToBase64EncodedJsonSerializator.Serialize(new { analytics = AnalyticSessionGuid.ToString() });
            var paymentAmount = _paymentAmount;

            // With an advanced subscription, the price parameter carries the after-payment price,
            // and the first payment price is appended separately below.
            if (_advancedSubscription != null)
            {
                paymentAmount =_advancedSubscription.AfterPaymentPrice;
            }

            // Invariant culture keeps a dot as decimal separator, so 9.99 is sent as "9.99" even
            // under de-DE.
            var link = string.Format(urlBase, paymentAmount.ToString(CultureInfo.InvariantCulture),
                twoLettersCountryCode, encodedStruct, _productId, _currency);

            if (_discountAmount > 0)
            {
                link += string.Format("&discount_amount={0}", _discountAmount.ToString(CultureInfo.InvariantCulture));
            }

            if (_advancedSubscription != null)
            {
                link += string.Format("&first_payment_price={0}&first_period_length={1}&first_period_time_unit={2}",
                    _advancedSubscription.FirstPaymentPrice.ToString(CultureInfo.InvariantCulture),
                    _advancedSubscription.FirstPeriodLength,
                    _advancedSubscription.FirstPeriodTimeUnit);
            }

            var result = string.Empty;
            // When no HttpClient was injected, a new one is created for this call and disposed after it.
            var ownHttpClient = _httpClient == null ? new HttpClient(new ProgramIdentificatorHandler()) : null;
            try
            {
                // Blocking on Result wraps failures in an AggregateException, which is why the
                // filter below inspects InnerException.
                result =
                 (_httpClient ?? ownHttpClient).GetStringAsync(link).Result;
            }
            catch (Exception ex) when(ex.InnerException is HttpRequestException || ex.InnerException is TaskCanceledException)
            {
                // Only request failures and cancellations such as timeouts reach this fallback;
                // other errors propagate. The fallback URI comes from an empty parameter model, so
                // it carries none of the price, country or product values.
                result = _uriProvider.ProvideUri(new PaymentQueryParametersModel()).AbsoluteUri;
                _analytics?.HandleEvent(new DefaultPaypalPaymentLinkGeneratedEvent());
            }
            finally
            {
                ownHttpClient?.Dispose();
            }

            return result;
        }

        private string ConvertToPayPalCountry(string twoLettersCountryCode)
        {
            // A null code, from a missing or unparsable culture name, is formatted into the link
            // as an empty country value.
            if (twoLettersCountryCode == null || !_convertToPayPalCountryCodes.ContainsKey(twoLettersCountryCode))
            {
                return twoLettersCountryCode;
            }

            return _convertToPayPalCountryCodes[twoLettersCountryCode];
        }

        /// <summary>
        /// Names longer than two characters yield their country subtag, so "en-US" gives "US";
        /// two-character names are uppercased whole, so "da" gives "DA", which the table then turns
        /// into "DK".
        /// </summary>
        private string ExtractCountryCode(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName))
                return null;

            if (cultureName.Length > 2) // language + country code
            {
                // The match is case-sensitive and takes the first hyphen followed by two capitals:
                // "zh-Hans-CN" yields "CN", while "en-us" or "fil" yield null.
                var match = Regex.Match(cultureName, @"-([A-Z]{2})");
                if (match.Success)
                    return match.Groups[1].Value;
                return null;
            }
            else
            {
                return cultureName.ToUpperInvariant();
            }
        }
    }
}
