/*
 * Stores the passed double price unchanged, accepting any value, zero included.
 */
namespace Analytics.Events.FVC
{
    public class RemoveBrandingPayPalUnlimitedClickEvent : IEvent
    {
        public RemoveBrandingPayPalUnlimitedClickEvent(double price)
        {
            Price = price;
        }

        public double Price { get; }
    }
}
