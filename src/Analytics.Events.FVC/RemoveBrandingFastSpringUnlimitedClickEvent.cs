/*
 * Keeps the given double price unchanged; zero or negative values are accepted as they are.
 */
namespace Analytics.Events.FVC
{
    public class RemoveBrandingFastSpringUnlimitedClickEvent : IEvent
    {
        public RemoveBrandingFastSpringUnlimitedClickEvent(double price)
        {
            Price = price;
        }

        public double Price { get; }
    }
}
