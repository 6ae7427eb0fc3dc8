namespace Monetization.Payments
{
    /// <summary>
    /// What is sold: its price and its type.
    /// </summary>
    public interface IOffer
    {
        double Price { get; }

        OfferType Type { get; }
    }
}
