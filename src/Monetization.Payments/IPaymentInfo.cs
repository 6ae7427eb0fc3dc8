using System;

namespace Monetization.Payments
{
    public interface IPaymentInfo
    {
        /// <summary>
        /// Ties the payment to its analytics session.
        /// </summary>
        Guid PaymentSessionId { get; }
    }
}
