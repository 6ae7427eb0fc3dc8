using System;

namespace Monetization.Payments.DefaultPaymentUriProviders
{
    /// <summary>
    /// Gives the payment link used when the payment server cannot supply one.
    /// </summary>
    public interface IUriProvider
    {
        Uri ProvideUri(PaymentQueryParametersModel parameters);
    }
}
