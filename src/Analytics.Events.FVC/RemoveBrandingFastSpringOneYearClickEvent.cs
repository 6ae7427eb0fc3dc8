/*
 * Stores a price as a double exactly as passed, with no rounding or range check.
 */
namespace Analytics.Events.FVC
{
    public class RemoveBrandingFastSpringOneYearClickEvent : IEvent
    {
        public RemoveBrandingFastSpringOneYearClickEvent(double price)
        {
            Price = price;
        }

        public double Price { get; }
    }
}
