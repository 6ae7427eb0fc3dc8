/*
 * The states of selling MegaPackEverywhere, from Initial to Completed. The FromDiscount values
 * repeat the PayPal, FastSpring and key-entry states for the discount offer.
 */
namespace Monetization.Packs
{
    public enum MegaPackEverywhereSellingState
    {
        Initial,
        Offer,
        DiscountOffer,
        OpenPayPalUrl,
        OpenPayPalUrlFromDiscount,
        OpenFastSpringUrl,
        OpenFastSpringUrlFromDiscount,
        EnterKey,
        EnterKeyFromDiscount,
        EnterKeyTyping,
        EnterKeyTypingFromDiscount,
        EnterKeyAccept,
        EnterKeyInstalled,
        SuccessDialog,
        Completed
    }
}
