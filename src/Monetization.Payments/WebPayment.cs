using System;
using Common.Tools;

namespace Monetization.Payments
{
    /// <summary>
    /// A payment made on a web page whose link GenerateLink builds.
    /// </summary>
    public abstract class WebPayment
    {
        protected readonly IWebPaymentAnalyticsSender WebPaymentAnalyticsSender;

        protected WebPayment(IWebPaymentAnalyticsSender webPaymentAnalyticsSender)
        {
            WebPaymentAnalyticsSender = webPaymentAnalyticsSender;
        }

        /// <summary>
        /// The analytics session that the link carries.
        /// </summary>
        public Guid AnalyticSessionGuid { get; set; }

        public abstract string GenerateLink();
    }
}
