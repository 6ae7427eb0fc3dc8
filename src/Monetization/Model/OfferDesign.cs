/*
 * Names the looks that an offer window can take.
 */
namespace Monetization.Model
{
    public enum OfferDesign
    {
        Default,
        NewMegaPack,
        MegaPackEverywhere,
        WeekAdvancedSubscription
    }
}
