// Stand-in for Stripe (billing): it checks the card and answers a token or a card_error naming the
// bad field, as Stripe does; every charge and subscription answers unpaid (402).
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Monetization.Payments;
using Monetization.Payments.Stripe;
using Newtonsoft.Json;

namespace Host
{
    public class StripeClientStandIn : IStripePaymentsClient
    {
        private const HttpStatusCode PaymentRequired = (HttpStatusCode)402;

        public Task<HttpResponseMessage> ExecuteCardAuthorizationRequest(string number, string month, string year, string cvc)
        {
            // Only the year is compared with today's, so a card whose expiry month has already
            // passed this year still gets a token here. Stripe refuses an expiry date in the past.
            var invalidParameter = !PassesLuhn(number ?? "") ? "number"
                : !int.TryParse(month, out var expiryMonth) || expiryMonth < 1 || expiryMonth > 12 ? "exp_month"
                : !int.TryParse(year, out var expiryYear) || (expiryYear < 100 ? expiryYear + 2000 : expiryYear) < DateTime.Today.Year ? "exp_year"
                : !Regex.IsMatch(cvc ?? "", @"^\d{3,4}$") ? "cvc"
                : null;
            return invalidParameter == null
                ? Answer(HttpStatusCode.OK, new { id = "tok_" + Guid.NewGuid().ToString("N") })
                : Answer(PaymentRequired, new { error = new { type = "card_error", param = invalidParameter, message = $"The card's {invalidParameter} is invalid." } });
        }

        public Task<HttpResponseMessage> ExecuteChargeRequest(string token, IOffer offer, string country, string email, string paramId)
            => Unpaid();

        public Task<HttpResponseMessage> ExecuteSubscriptionRequest(string token, IOffer offer, string country, string email, string paramId)
            => Unpaid();

        private static Task<HttpResponseMessage> Unpaid()
            => Answer(PaymentRequired, new { error = new { type = "card_error", code = "card_declined", message = "This stand-in takes no payment." } });

        /// <summary>
        /// 12 to 19 digits whose Luhn sum is a multiple of ten.
        /// </summary>
        private static bool PassesLuhn(string number)
        {
            var digits = number.Replace(" ", "");
            if (!Regex.IsMatch(digits, @"^\d{12,19}$"))
            {
                return false;
            }
            var sum = digits.Reverse().Select((c, i) => (c - '0') * (i % 2 == 1 ? 2 : 1)).Sum(d => d > 9 ? d - 9 : d);
            return sum % 10 == 0;
        }

        private static Task<HttpResponseMessage> Answer(HttpStatusCode status, object body)
            => Task.FromResult(new HttpResponseMessage(status)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            });
    }
}
