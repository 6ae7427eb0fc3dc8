/*
 * Runs the selling dialogs for the MegaPackEverywhere offer as a Stateless machine whose state
 * lives in CurrentState. Callers report UI actions through Fire, which wraps every trigger as a
 * trigger with one object argument and records it on a stack used only in error messages. Entering
 * any state but Initial runs a handler that hands the raising of a public event to the IExecutor,
 * so subscribers hear of changes when and on the thread that executor chooses. The offer and the
 * discount offer have parallel branches, and closing ends the flow only from the discount side.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Common.Tools;
using Monetization.Payments;
using Stateless;
using static Monetization.Packs.MegaPackEverywhereStateMachineTrigger;

namespace Monetization.Packs
{
    public class MegaPackEverywhereStateMachine : IMegaPackEverywhereStateMachine
    {
        public event EventHandler<OfferAcceptedEventArgs> UrlFastspringOpening;
        public event EventHandler<OfferAcceptedEventArgs> UrlPayPalOpening;
        public event EventHandler OfferShow;
        public event EventHandler DiscountOfferShow;
        public event EventHandler<KeyChangedEventArgs> EnterKeyTyping;
        public event EventHandler<KeyChangedEventArgs> EnterKeyAccept;
        public event EventHandler<KeyChangedEventArgs> EnterKeyInstalled;
        public event EventHandler EnterKeyShow;
        public event EventHandler SuccessDialog;
        /// <summary>
        /// Raised through the executor on entering Completed, just before the machine is sent back
        /// to Initial.
        /// </summary>
        public event Action Completed;

        private readonly IExecutor _executor;
        private readonly StateMachine<MegaPackEverywhereSellingState, MegaPackEverywhereStateMachineTrigger> _stateMachine;
        /// <summary>
        /// Holds every trigger fired since the last failed Fire; only the catch in Fire empties it.
        /// </summary>
        private readonly ConcurrentStack<MegaPackEverywhereStateMachineTrigger> _triggersStack = new ConcurrentStack<MegaPackEverywhereStateMachineTrigger>();

        /// <summary>
        /// The machine starts directly in the given state, so that state's entry handler does not
        /// run and no event is raised for it.
        /// </summary>
        public MegaPackEverywhereStateMachine(IExecutor executor, MegaPackEverywhereSellingState initial = MegaPackEverywhereSellingState.Initial)
        {
            _executor = executor;
            CurrentState = initial;
            // Stateless reads and writes the state through these two lambdas, so CurrentState is
            // the only copy of the state.
            _stateMachine = new StateMachine<MegaPackEverywhereSellingState, MegaPackEverywhereStateMachineTrigger>(() => CurrentState, s => CurrentState = s);

            // From Initial the flow opens either the offer or the installed-key view.
            // EnterKeyInstalledShow must be fired with the key string as its first argument,
            // because its entry handler reads it.
            _stateMachine.Configure(MegaPackEverywhereSellingState.Initial)
                .Permit(MegaPackEverywhereStateMachineTrigger.OfferShow, MegaPackEverywhereSellingState.Offer)
                .Permit(EnterKeyInstalledShow, MegaPackEverywhereSellingState.EnterKeyInstalled);

            // Closing the normal offer leads to the discount offer instead of ending. The two
            // payment buttons open URL states, and "already have key" opens key entry.
            _stateMachine.Configure(MegaPackEverywhereSellingState.Offer)
                .Permit(OfferPayPalButtonClicked, MegaPackEverywhereSellingState.OpenPayPalUrl)
                .Permit(OfferFastSpringButtonClicked, MegaPackEverywhereSellingState.OpenFastSpringUrl)
                .Permit(OfferAlreadyHaveKeyClicked, MegaPackEverywhereSellingState.EnterKey)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.DiscountOffer)
                .OnEntry(OnOfferShow);

            // Mirrors the offer, but every trigger leads into a FromDiscount state and closing
            // goes to Completed.
            _stateMachine.Configure(MegaPackEverywhereSellingState.DiscountOffer)
                .Permit(OfferPayPalButtonClicked, MegaPackEverywhereSellingState.OpenPayPalUrlFromDiscount)
                .Permit(OfferFastSpringButtonClicked, MegaPackEverywhereSellingState.OpenFastSpringUrlFromDiscount)
                .Permit(OfferAlreadyHaveKeyClicked, MegaPackEverywhereSellingState.EnterKeyFromDiscount)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Completed)
                .OnEntry(OnDiscountOfferShow);

            // The handler runs only when the state is entered by the PayPal button trigger and
            // receives the argument array given to Fire. That trigger must therefore be fired with
            // the IOffer first, as in Fire(OfferPayPalButtonClicked, offer). UrlOpened then moves
            // to key entry on the same branch.
            _stateMachine.Configure(MegaPackEverywhereSellingState.OpenPayPalUrl)
                .Permit(UrlOpened, MegaPackEverywhereSellingState.EnterKey)
                .OnEntryFrom(WrapTriggerWithParameters(OfferPayPalButtonClicked), OnUrlPayPalOpening);

            // The FromDiscount URL states differ only in sending UrlOpened to the discount
            // branch's key entry.
            _stateMachine.Configure(MegaPackEverywhereSellingState.OpenPayPalUrlFromDiscount)
                .Permit(UrlOpened, MegaPackEverywhereSellingState.EnterKeyFromDiscount)
                .OnEntryFrom(WrapTriggerWithParameters(OfferPayPalButtonClicked), OnUrlPayPalOpening);

            _stateMachine.Configure(MegaPackEverywhereSellingState.OpenFastSpringUrl)
                .Permit(UrlOpened, MegaPackEverywhereSellingState.EnterKey)
                .OnEntryFrom(WrapTriggerWithParameters(OfferFastSpringButtonClicked), OnUrlFastspringOpening);

            _stateMachine.Configure(MegaPackEverywhereSellingState.OpenFastSpringUrlFromDiscount)
                .Permit(UrlOpened, MegaPackEverywhereSellingState.EnterKeyFromDiscount)
                .OnEntryFrom(WrapTriggerWithParameters(OfferFastSpringButtonClicked), OnUrlFastspringOpening);

            // EnterKey permits no EnterKeyAccept, so accepting a key needs at least one
            // EnterKeyTyping first. EnterKeyGetKey returns to the offer of this branch.
            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKey)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.DiscountOffer)
                .Permit(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping, MegaPackEverywhereSellingState.EnterKeyTyping)
                .Permit(EnterKeyGetKey, MegaPackEverywhereSellingState.Offer)
                .OnEntry(OnEnterKeyShow);

            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKeyFromDiscount)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Completed)
                .Permit(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping, MegaPackEverywhereSellingState.EnterKeyTypingFromDiscount)
                .Permit(EnterKeyGetKey, MegaPackEverywhereSellingState.DiscountOffer)
                .OnEntry(OnEnterKeyShow);

            // PermitReentry makes Stateless leave and re-enter the state, so each EnterKeyTyping
            // trigger raises one EnterKeyTyping event with the string fired as its first argument.
            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKeyTyping)
                .PermitReentry(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.DiscountOffer)
                .Permit(MegaPackEverywhereStateMachineTrigger.EnterKeyAccept, MegaPackEverywhereSellingState.EnterKeyAccept)
                .Permit(EnterKeyGetKey, MegaPackEverywhereSellingState.Offer)
                .OnEntryFrom(WrapTriggerWithParameters(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping), OnEnterKeyTyping);

            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKeyTypingFromDiscount)
                .PermitReentry(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Completed)
                .Permit(MegaPackEverywhereStateMachineTrigger.EnterKeyAccept, MegaPackEverywhereSellingState.EnterKeyAccept)
                .Permit(EnterKeyGetKey, MegaPackEverywhereSellingState.DiscountOffer)
                .OnEntryFrom(WrapTriggerWithParameters(MegaPackEverywhereStateMachineTrigger.EnterKeyTyping), OnEnterKeyTyping);

            // Both typing states lead here, so once a key is accepted the branch is no longer
            // known and closing always completes.
            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKeyAccept)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Completed)
                .Permit(SuccessDialogShow, MegaPackEverywhereSellingState.SuccessDialog)
                .OnEntryFrom(WrapTriggerWithParameters(MegaPackEverywhereStateMachineTrigger.EnterKeyAccept), OnEnterKeyAccept);

            // Closing the installed-key view goes straight back to Initial without entering
            // Completed, so Completed is not raised on this path.
            _stateMachine.Configure(MegaPackEverywhereSellingState.EnterKeyInstalled)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Initial)
                .OnEntryFrom(WrapTriggerWithParameters(EnterKeyInstalledShow), OnEnterKeyInstalledShow);

            _stateMachine.Configure(MegaPackEverywhereSellingState.SuccessDialog)
                .Permit(CloseClicked, MegaPackEverywhereSellingState.Completed)
                .Permit(SuccessDialogOkClicked, MegaPackEverywhereSellingState.Completed)
                .OnEntry(OnSuccessDialog);

            // Entering Completed schedules CompletedEventFired through the executor, so the
            // machine returns to Initial, ready to be shown again.
            _stateMachine.Configure(MegaPackEverywhereSellingState.Completed)
                .Permit(CompletedEventFired, MegaPackEverywhereSellingState.Initial)
                .OnEntry(OnCompleted);
        }

        public MegaPackEverywhereSellingState CurrentState { get; private set; }

        /// <summary>
        /// The params array is handed to Stateless as one object argument, and entry handlers read
        /// its element 0. Firing a trigger that no transition from the current state permits makes
        /// Stateless throw InvalidOperationException, which is rethrown here with the trigger
        /// history.
        /// </summary>
        public void Fire(MegaPackEverywhereStateMachineTrigger trigger, params object[] parameters)
        {
            try
            {
                _triggersStack.Push(trigger);
                var triggerWithParameters = WrapTriggerWithParameters(trigger);
                _stateMachine.Fire<object>(triggerWithParameters, parameters);
            }
            catch (InvalidOperationException exception)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(exception.Message);
                sb.AppendLine("Triggers stack:");
                // Draining the stack lists triggers newest first and leaves it empty for the next
                // failure.
                while (_triggersStack.TryPop(out MegaPackEverywhereStateMachineTrigger firedTrigger))
                {
                    sb.AppendLine(firedTrigger.ToString());
                }

                // The original exception is kept as the inner exception.
                throw new InvalidOperationException(sb.ToString(), exception);
            }
        }

        /// <summary>
        /// The param is the object[] passed to Fire, so it must have at least one element with an
        /// IOffer at index 0.
        /// </summary>
        private static IOffer ExtractOfferFrom(object param)
        {
            var parameters = (object[])param;
            return (IOffer)parameters[0];
        }

        private static string ExtractKeyFrom(object param)
        {
            var parameters = (object[])param;
            return (string)parameters[0];
        }

        /// <summary>
        /// A new wrapper declaring one object argument is made on each call, both when configuring
        /// entry handlers and in every Fire.
        /// </summary>
        private StateMachine<MegaPackEverywhereSellingState, MegaPackEverywhereStateMachineTrigger>
            .TriggerWithParameters<object> WrapTriggerWithParameters(MegaPackEverywhereStateMachineTrigger trigger)
                => new StateMachine<MegaPackEverywhereSellingState, MegaPackEverywhereStateMachineTrigger>
                        .TriggerWithParameters<object>(trigger);

        /// <summary>
        /// Running this through the executor moves the second Fire out of the Completed entry
        /// handler. With AsyncExecutor, that Fire runs in a later UI-thread dispatch.
        /// </summary>
        private void OnCompleted() => _executor.Execute(() =>
        {
            Completed?.Invoke();
            Fire(CompletedEventFired);
        });

        private void OnSuccessDialog() => _executor.Execute(() => { SuccessDialog?.Invoke(this, EventArgs.Empty); });

        /// <summary>
        /// The offer is read inside the executor action, so a bad argument fails there and not in
        /// Fire.
        /// </summary>
        private void OnUrlFastspringOpening(object param) => _executor.Execute(() =>
        {
            var offer = ExtractOfferFrom(param);
            UrlFastspringOpening?.Invoke(this, new OfferAcceptedEventArgs(offer));
        });

        private void OnUrlPayPalOpening(object param) => _executor.Execute(() =>
        {
            var offer = ExtractOfferFrom(param);
            UrlPayPalOpening?.Invoke(this, new OfferAcceptedEventArgs(offer));
        });

        private void OnOfferShow() => _executor.Execute(() => { OfferShow?.Invoke(this, EventArgs.Empty); });

        private void OnDiscountOfferShow() => _executor.Execute(() => { DiscountOfferShow?.Invoke(this, EventArgs.Empty); });

        private void OnEnterKeyShow() => _executor.Execute(() => { EnterKeyShow?.Invoke(this, EventArgs.Empty); });

        /// <summary>
        /// For example, Fire(EnterKeyTyping, "AB") raises EnterKeyTyping with the text "AB".
        /// </summary>
        private void OnEnterKeyTyping(object param) => _executor.Execute(() =>
        {
            var text = ExtractKeyFrom(param);
            EnterKeyTyping?.Invoke(this, new KeyChangedEventArgs(text));
        });

        private void OnEnterKeyAccept(object param) => _executor.Execute(() =>
        {
            var text = ExtractKeyFrom(param);
            EnterKeyAccept?.Invoke(this, new KeyChangedEventArgs(text));
        });

        private void OnEnterKeyInstalledShow(object param) => _executor.Execute(() =>
        {
            var text = ExtractKeyFrom(param);
            EnterKeyInstalled?.Invoke(this, new KeyChangedEventArgs(text));
        });
    }
}
