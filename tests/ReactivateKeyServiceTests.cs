/*
 * Checks ReactivateKeyService with hand-written doubles. An API records the key and machine hash
 * it is given and returns a preset response. A dialog shower logs the icon, title and text as one
 * string, and analytics events are recorded. Service builds a new service over the same doubles on
 * each call, so whatever is collected across calls within one test adds up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Analytics.Events.FVC;
using Common.DravotoDialogs;
using Common.Tools;
using Common.Tools.HashCalculators;
using Host;
using Monetization.Model;
using Monetization.Services.ReactivateKey;
using Xunit;

public class ReactivateKeyServiceTests
{
    /// <summary>
    /// Returns whatever Response holds, so each test sets it before calling.
    /// </summary>
    private class RefusingApi : IReactivateKeyApi
    {
        public ReactivateResponse Response;
        public string Key, MachineHashHex;

        public ReactivateResponse ReactivateKeyForMachine(string key, string machineHashHex)
        {
            Key = key;
            MachineHashHex = machineHashHex;
            return Response;
        }
    }

    private class Dialogs : IDravotoDialogShower
    {
        public readonly List<string> Shown = new List<string>();

        public void Show(string title, string text, DravotoDialogIcon icon) => Shown.Add($"{icon}|{title}|{text}");
    }

    private readonly RecordingAnalytics _analytics = new RecordingAnalytics();
    private readonly Dialogs _dialogs = new Dialogs();
    private readonly RefusingApi _api = new RefusingApi();
    private readonly ReactivateKeyTexts _texts = new ReactivateKeyTexts();

    private ReactivateKeyService Service()
        => new ReactivateKeyService(_dialogs, _api, new MachineNameHashCalculator(), _texts, _analytics);

    [Fact]
    public void ShowEventIsSentOnlyWhenReactivationIsPossible()
    {
        // No event is expected when reactivation is impossible, and exactly one show event when it
        // is possible.
        Service().HandleKeyValidationResult(new KeyValidationResult { CanReactivate = false });
        Assert.Empty(_analytics.Events);

        Service().HandleKeyValidationResult(new KeyValidationResult { CanReactivate = true });
        Assert.IsType<ReactivateKeyShowEvent>(Assert.Single(_analytics.Events));
    }

    [Fact]
    public void RefusalWithAWaitSendsTheFailedEventAndShowsTheDate()
    {
        // A response carrying only a positive wait must fail, pass on the key and the hex machine
        // hash, send one failed event and show a dialog.
        _api.Response = new ReactivateResponse { DaysBeforeNextActivation = 3 };

        Assert.False(Service().TryReactivateKey("KEY"));

        Assert.Equal("KEY", _api.Key);
        Assert.Equal(new MachineNameHashCalculator().GetHash().ToString(), _api.MachineHashHex);
        Assert.IsType<ReactivateKeyFailedEvent>(Assert.Single(_analytics.Events));
        // With 3 days the shown date is today plus three days in the current UI culture's short
        // date pattern, inserted into ReactivationFailedText.
        var date = DateTime.Today.AddDays(3).ToString("d", CultureInfo.CurrentUICulture);
        Assert.Equal($"Exclamation|{_texts.ReactivationFailedTitleText}|{string.Format(_texts.ReactivationFailedText, date)}", Assert.Single(_dialogs.Shown));
    }

    [Theory]
    [InlineData("Key is blocked", 3)]
    [InlineData(null, 0)]
    public void OtherRefusalsShowAndSendNothing(string message, int days)
    {
        // A message with a wait, or no message and zero days, must fail quietly, with no event and
        // no dialog.
        _api.Response = new ReactivateResponse { Message = message, DaysBeforeNextActivation = days };

        Assert.False(Service().TryReactivateKey("KEY"));

        Assert.Empty(_analytics.Events);
        Assert.Empty(_dialogs.Shown);
    }
}
