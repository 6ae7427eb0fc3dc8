namespace Monetization.Payments
{
    /// <summary>
    /// A subscription whose first period has its own length and price.
    /// </summary>
    public class PayPalAdvancedSubscriptionModel
    {
        public double AfterPaymentPrice { get; set; }

        public double FirstPaymentPrice { get; set; }

        public int FirstPeriodLength { get; set; }

        /// <summary>
        /// PayPal's unit letter: D, W, M or Y.
        /// </summary>
        public string FirstPeriodTimeUnit { get; set; }
    }
}
