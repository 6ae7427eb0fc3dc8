namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// The query parameters of a default payment link. Its only caller sends it empty.
    /// </summary>
    public class PaymentQueryParametersModel
    {
    }
}
