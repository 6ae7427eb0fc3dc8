/*
 * Charges a card through a Stripe client in two steps. Pay first sends the card details for
 * authorization and turns the reply into a token or a classified failure. Only on success does it
 * pass the token to a one-off charge or a subscription request, chosen by offer type. HTTP replies
 * are read as JSON into private response shapes, and the outcome of either step is returned as a
 * status with optional diagnostics rather than thrown. The public classes carry the customer, card
 * and results.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Monetization.Payments.Stripe
{
    /// <summary>
    /// Token is set only by a successful authorization and Diagnostics only by a failed one.
    /// </summary>
    public class AuthResult
    {
        public string Token { get; set; }

        public StripeOperationStatus Status { get; set; }

        public string Diagnostics { get; set; }
    }

    public class PaymentResult
    {
        public StripeOperationStatus Status { get; set; }

        public string Diagnostics { get; set; }
    }

    public class Customer
    {
        public string Email { get; set; }

        public string ParamId { get; set; }

        public string Country { get; set; }

        public CardInfo Card { get; set; }
    }

    public class CardInfo
    {
        public string Number { get; set; }

        public string Month { get; set; }

        public string Year { get; set; }

        public string CVC { get; set; }
    }

    public class StripePayments
    {
        private readonly IStripePaymentsClient _client;

        public StripePayments(IStripePaymentsClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Only cancellations, such as timeouts, and malformed JSON become a Fail result with the
        /// exception message; any other exception, including one raised by the client, reaches the
        /// caller.
        /// </summary>
        public async Task<PaymentResult> Pay(IOffer offer, Customer customer)
        {
            try
            {
                var authResult = await AuthorizeCard(customer.Card);

                // An authorization failure is returned without any charge attempt, keeping its
                // specific status, such as InvalidCVC, and Stripe's message.
                if (authResult.Status != StripeOperationStatus.Success)
                {
                    return new PaymentResult
                               {
                                   Status = authResult.Status,
                                   Diagnostics = authResult.Diagnostics
                               };
                }

                return await PerformPayment(authResult.Token, offer, customer);
            }
            catch (Exception ex) when (ex is TaskCanceledException || ex is JsonReaderException)
            {
                return new PaymentResult { Status = StripeOperationStatus.Fail, Diagnostics = ex.Message };
            }
        }

        private async Task<AuthResult> AuthorizeCard(CardInfo card)
        {
            var result = await _client.ExecuteCardAuthorizationRequest(card.Number, card.Month, card.Year, card.CVC);
            var content = await result.Content.ReadAsStringAsync();
            // Only status 200 counts as success; every other status code, including other 2xx
            // codes, is parsed as an error body.
            return result.StatusCode == HttpStatusCode.OK ?
                ProcessSuccessAuthRequestToStripeApi(content) : ProcessFailedAuthRequestToStripeApi(content);
        }

        private AuthResult ProcessSuccessAuthRequestToStripeApi(string response)
        {
            var responseFromServer = JsonConvert.DeserializeObject<SuccessResponse>(response);

            // The token is the "id" field of the authorization reply.
            return new AuthResult { Status = StripeOperationStatus.Success, Token = responseFromServer.Token };
        }

        private AuthResult ProcessFailedAuthRequestToStripeApi(string response)
        {
            var errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response);

            return new AuthResult
            {
                Status = GetStripeOperationStatusErrorResponse(errorResponse),
                Diagnostics = errorResponse.ErrorResponseDescription.HumanReadableMessage
            };
        }

        /// <summary>
        /// Maps a card_error to a field-specific status by the reported parameter name, for example
        /// a card_error on "exp_month" gives InvalidExpiryMonth. Other error types, or card errors
        /// on other or missing parameters, give the generic Fail.
        /// </summary>
        private StripeOperationStatus GetStripeOperationStatusErrorResponse(ErrorResponse errorResponse)
        {
            const string cardError = "card_error";

            if (errorResponse.ErrorResponseDescription.ErrorType == cardError)
            {
                switch (errorResponse.ErrorResponseDescription.InvalidParameterName)
                {
                    case "number":
                        return StripeOperationStatus.InvalidCardNumber;
                    case "cvc":
                        return StripeOperationStatus.InvalidCVC;
                    case "exp_year":
                        return StripeOperationStatus.InvalidExpiryYear;
                    case "exp_month":
                        return StripeOperationStatus.InvalidExpiryMonth;
                }
            }

            return StripeOperationStatus.Fail;
        }

        private async Task<PaymentResult> PerformPayment(string token, IOffer offer, Customer customer)
        {
            // Unlimited offers are a one-off charge; every other offer type goes to the
            // subscription request.
            var response = offer.Type == OfferType.Unlimited
                                    ? await _client.ExecuteChargeRequest(token, offer, customer.Country, customer.Email, customer.ParamId)
                                    : await _client.ExecuteSubscriptionRequest(token, offer, customer.Country, customer.Email, customer.ParamId);

            // The payment reply body is not read, so a failed payment carries no diagnostics.
            return response.StatusCode != HttpStatusCode.OK
                ? new PaymentResult { Status = StripeOperationStatus.Fail }
                : new PaymentResult { Status = StripeOperationStatus.Success };
        }

        private class ErrorResponseDescription
        {
            [JsonProperty("type")]
            public string ErrorType { get; set; }

            [JsonProperty("param")]
            public string InvalidParameterName { get; set; }

            [JsonProperty("message")]
            public string HumanReadableMessage { get; set; }
        }

        private class ErrorResponse
        {
            [JsonProperty("error")]
            public ErrorResponseDescription ErrorResponseDescription { get; set; }
        }

        private class SuccessResponse
        {
            [JsonProperty("id")]
            public string Token { get; set; }
        }
    }
}
