/*
 * The inputs Fire takes to move the selling flow: offer buttons, close, a URL opened, key typing
 * and acceptance, and the success dialog steps.
 */
namespace Monetization.Packs
{
    public enum MegaPackEverywhereStateMachineTrigger
    {
        OfferShow,
        EnterKeyInstalledShow,
        OfferPayPalButtonClicked,
        OfferFastSpringButtonClicked,
        OfferAlreadyHaveKeyClicked,
        CloseClicked,
        UrlOpened,
        EnterKeyTyping,
        EnterKeyGetKey,
        EnterKeyAccept,
        SuccessDialogShow,
        SuccessDialogOkClicked,
        CompletedEventFired
    }
}
