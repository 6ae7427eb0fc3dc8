namespace Monetization.Payments
{
    /// <summary>
    /// The product that an offer sells.
    /// </summary>
    public enum Products
    {
        MegaPackEverywhere
    }
}
