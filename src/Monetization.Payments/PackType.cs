namespace Monetization.Payments
{
    /// <summary>
    /// The pack that an offer unlocks.
    /// </summary>
    public enum PackType
    {
        MegaPackEverywhere
    }
}
