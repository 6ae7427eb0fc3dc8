using System.Net.Http;
using System.Threading.Tasks;

namespace Monetization.Payments.Stripe
{
    /// <summary>
    /// Sends the card and payment requests to Stripe and hands back its answers.
    /// </summary>
    public interface IStripePaymentsClient
    {
        Task<HttpResponseMessage> ExecuteCardAuthorizationRequest(string number, string month, string year, string cvc);

        Task<HttpResponseMessage> ExecuteChargeRequest(string token, IOffer offer, string country, string email, string paramId);

        Task<HttpResponseMessage> ExecuteSubscriptionRequest(string token, IOffer offer, string country, string email, string paramId);
    }
}
