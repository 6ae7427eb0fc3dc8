/*
 * Drives MegaPackEverywhereStateMachine through trigger sequences and checks which events it
 * raises and the state it ends in. Each test gets a fresh machine and a fresh event list. The
 * constructor turns every event into a log line that includes the offer reference or the typed
 * key, so one list comparison checks both order and arguments. The machine runs on an
 * ImmediateExecutor, and the log is read right after Fire returns.
 */
using System;
using System.Collections.Generic;
using Host;
using Monetization.Packs;
using Monetization.Payments;
using Xunit;
using static Monetization.Packs.MegaPackEverywhereStateMachineTrigger;

public class MegaPackEverywhereStateMachineTests
{
    private static readonly IOffer Offer = SubscriptionOfferTests.Offer(9, OfferType.SubscriptionMonth);

    private readonly List<string> _events = new List<string>();
    private readonly MegaPackEverywhereStateMachine _machine = new MegaPackEverywhereStateMachine(new ImmediateExecutor());

    public MegaPackEverywhereStateMachineTests()
    {
        _machine.OfferShow += (s, e) => _events.Add("OfferShow");
        _machine.DiscountOfferShow += (s, e) => _events.Add("DiscountOfferShow");
        _machine.UrlPayPalOpening += (s, e) => _events.Add("PayPal " + (e.Offer == Offer));
        _machine.UrlFastspringOpening += (s, e) => _events.Add("FastSpring " + (e.Offer == Offer));
        _machine.EnterKeyShow += (s, e) => _events.Add("EnterKeyShow");
        _machine.EnterKeyTyping += (s, e) => _events.Add("Typing " + e.Key);
        _machine.EnterKeyAccept += (s, e) => _events.Add("Accept " + e.Key);
        _machine.EnterKeyInstalled += (s, e) => _events.Add("Installed " + e.Key);
        _machine.SuccessDialog += (s, e) => _events.Add("SuccessDialog");
        // CurrentState is read inside the handler. The PayPal path logs 'Completed in Completed'
        // yet ends in Initial, so Completed is raised while the machine is in the Completed state
        // and the move to Initial comes after.
        _machine.Completed += () => _events.Add("Completed in " + _machine.CurrentState);
    }

    /// <summary>
    /// Fires each trigger in turn; a value that follows a trigger is its parameter.
    /// </summary>
    private void Fire(params object[] steps)
    {
        // Example: (EnterKeyTyping, "AB", EnterKeyAccept) fires EnterKeyTyping with "AB" and skips
        // past the parameter by ++i, then fires EnterKeyAccept without a parameter because nothing
        // follows it.
        for (var i = 0; i < steps.Length; i++)
        {
            // The cast throws if a parameter stands where a trigger is expected, such as two
            // parameters in a row.
            var trigger = (MegaPackEverywhereStateMachineTrigger)steps[i];
            if (i + 1 < steps.Length && !(steps[i + 1] is MegaPackEverywhereStateMachineTrigger))
                _machine.Fire(trigger, steps[++i]);
            else
                _machine.Fire(trigger);
        }
    }

    [Fact]
    public void PayPalPathRaisesTheOfferThenTheKeyEventsAndCompletes()
    {
        // UrlOpened leads into the key screen, which is why EnterKeyShow is logged without ever
        // being fired.
        Fire(OfferShow, OfferPayPalButtonClicked, Offer, UrlOpened, EnterKeyTyping, "AB", EnterKeyTyping, "ABC",
            EnterKeyAccept, "ABC", SuccessDialogShow, SuccessDialogOkClicked);

        Assert.Equal(new[] { "OfferShow", "PayPal True", "EnterKeyShow", "Typing AB", "Typing ABC", "Accept ABC", "SuccessDialog", "Completed in Completed" }, _events);
        Assert.Equal(MegaPackEverywhereSellingState.Initial, _machine.CurrentState);
    }

    [Fact]
    public void ClosingTheOfferShowsTheDiscountOfferAndClosingThatCompletes()
    {
        // Closing the first offer moves to the discount offer; paying from there and opening the
        // link lands in EnterKeyFromDiscount, and CloseClicked from that state completes the flow.
        Fire(OfferShow, CloseClicked, OfferFastSpringButtonClicked, Offer, UrlOpened);
        Assert.Equal(MegaPackEverywhereSellingState.EnterKeyFromDiscount, _machine.CurrentState);
        Fire(CloseClicked);

        Assert.Equal(new[] { "OfferShow", "DiscountOfferShow", "FastSpring True", "EnterKeyShow", "Completed in Completed" }, _events);
        Assert.Equal(MegaPackEverywhereSellingState.Initial, _machine.CurrentState);
    }

    [Fact]
    public void InstalledKeyScreenClosesToInitialWithoutCompleted()
    {
        // Closing the installed-key screen returns to Initial without raising Completed, so only
        // the Installed line is logged.
        Fire(EnterKeyInstalledShow, "KEY", CloseClicked);

        Assert.Equal(new[] { "Installed KEY" }, _events);
        Assert.Equal(MegaPackEverywhereSellingState.Initial, _machine.CurrentState);
    }

    [Fact]
    public void TriggerThatTheStateDoesNotPermitThrowsWithTheFiredTriggersNewestFirst()
    {
        Fire(OfferShow, CloseClicked);

        // UrlOpened is not permitted in DiscountOffer. The message must end with every trigger
        // fired so far, newest first and one per line, the refused one included. It must also wrap
        // the inner exception and start with that exception's message.
        var error = Assert.Throws<InvalidOperationException>(() => _machine.Fire(UrlOpened));
        Assert.EndsWith(string.Join(Environment.NewLine, "Triggers stack:", "UrlOpened", "CloseClicked", "OfferShow", ""), error.Message);
        Assert.IsType<InvalidOperationException>(error.InnerException);
        Assert.StartsWith(error.InnerException.Message, error.Message);
        // The refused trigger leaves the state unchanged.
        Assert.Equal(MegaPackEverywhereSellingState.DiscountOffer, _machine.CurrentState);

        error = Assert.Throws<InvalidOperationException>(() => _machine.Fire(SuccessDialogShow));
        // This message lists only SuccessDialogShow, so the failed fire cleared the triggers
        // recorded before it.
        Assert.EndsWith("Triggers stack:" + Environment.NewLine + "SuccessDialogShow" + Environment.NewLine, error.Message);
    }
}
