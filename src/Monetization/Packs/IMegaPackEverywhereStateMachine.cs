/*
 * Contract of the state machine behind selling MegaPackEverywhere. Callers push triggers through
 * Fire, with any extra values in parameters, and read CurrentState. The events cover the offers
 * shown, payment pages opening, key entry and the success dialog. OfferAcceptedEventArgs or
 * KeyChangedEventArgs carry the offer or key, and Completed ends the flow.
 */
using System;

namespace Monetization.Packs
{
    public interface IMegaPackEverywhereStateMachine
    {
        event EventHandler<OfferAcceptedEventArgs> UrlFastspringOpening;
        event EventHandler<OfferAcceptedEventArgs> UrlPayPalOpening;
        event EventHandler OfferShow;
        event EventHandler DiscountOfferShow;
        event EventHandler<KeyChangedEventArgs> EnterKeyTyping;
        event EventHandler<KeyChangedEventArgs> EnterKeyAccept;
        event EventHandler<KeyChangedEventArgs> EnterKeyInstalled;
        event EventHandler EnterKeyShow;
        event EventHandler SuccessDialog;
        event Action Completed;

        MegaPackEverywhereSellingState CurrentState { get; }

        void Fire(MegaPackEverywhereStateMachineTrigger trigger, params object[] parameters);
    }
}
