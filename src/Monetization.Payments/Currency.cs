/*
 * Lists the payment currencies; Usd is the only value.
 */
namespace Monetization.Payments
{
    public enum Currency
    {
        Usd
    }
}
