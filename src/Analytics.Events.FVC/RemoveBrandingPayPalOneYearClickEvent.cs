/*
 * Records a double price as given, with no rounding or validation.
 */
namespace Analytics.Events.FVC
{
    public class RemoveBrandingPayPalOneYearClickEvent : IEvent
    {
        public RemoveBrandingPayPalOneYearClickEvent(double price)
        {
            Price = price;
        }

        public double Price { get; }
    }
}
