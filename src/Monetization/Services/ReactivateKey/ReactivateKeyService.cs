/*
 * Reactivates a license key for this machine and tells the user the outcome.
 * HandleKeyValidationResult only logs an analytics show event, and only when the validation result
 * says the key can be reactivated. TryReactivateKey sends the key and a hash of this machine to
 * the reactivation API. On success it logs an event, shows an information dialog and returns true.
 * A refusal that has no message and a positive waiting period shows the date when reactivation
 * will be allowed; any other refusal returns false without a dialog.
 */
#region using

using Analytics;
using Analytics.Events.FVC;
using Common.DravotoDialogs;
using Common.Tools;
using Common.Tools.HashCalculators;
using Monetization.Model;
using System;
using System.Globalization;

#endregion

namespace Monetization.Services.ReactivateKey
{
    public class ReactivateKeyService : IReactivateKeyService
    {
        private readonly IDravotoDialogShower _dravotoDialogShower;
        private readonly IReactivateKeyApi _reactivateKeyApi;
        private readonly IHashCalculator _hashCalculator;
        private readonly IReactivateKeyTextProvider _reactivateKeyTextProvider;
        private readonly IAnalytics _analytics;

        public ReactivateKeyService(IDravotoDialogShower dravotoDialogShower,
            IReactivateKeyApi reactivateKeyApi,
            IHashCalculator hashCalculator,
            IReactivateKeyTextProvider reactivateKeyTextProvider,
            IAnalytics analytics)
        {
            _dravotoDialogShower = dravotoDialogShower;
            _reactivateKeyApi = reactivateKeyApi;
            _hashCalculator = hashCalculator;
            _reactivateKeyTextProvider = reactivateKeyTextProvider;
            _analytics = analytics;
        }

        public void HandleKeyValidationResult(KeyValidationResult keyValidationResult)
        {
            if (keyValidationResult.CanReactivate)
            {
                _analytics.HandleEvent(new ReactivateKeyShowEvent());
            }
        }

        public bool TryReactivateKey(string key)
        {
            // The string form of the hash object is what identifies this machine to the API.
            string machineHashHex = _hashCalculator.GetHash().ToString();

            ReactivateResponse reactivateResponse = _reactivateKeyApi.ReactivateKeyForMachine(key, machineHashHex);
            if (reactivateResponse.IsSuccess)
            {
                _analytics.HandleEvent(new ReactivateKeySuccessEvent());
                _dravotoDialogShower.Show(_reactivateKeyTextProvider.ReactivationSuccessTitleText,
                    _reactivateKeyTextProvider.ReactivationSuccessText, DravotoDialogIcon.Information);
                return true;
            }
            else
            {
                // Both conditions are needed. A refusal with a message, or with zero or negative
                // days, skips the event and the dialog and only returns false.
                if (String.IsNullOrEmpty(reactivateResponse.Message) && reactivateResponse.DaysBeforeNextActivation > 0)
                {
                    _analytics.HandleEvent(new ReactivateKeyFailedEvent());

                    // The date counts from today's local date, not the current time. For example,
                    // with DaysBeforeNextActivation 3 the date shown is today plus three days.
                    var canBeReactivatedDate = DateTime.Today.AddDays(reactivateResponse.DaysBeforeNextActivation);

                    // The date goes in as argument 0 of ReactivationFailedText, written in the
                    // short date pattern of the current UI culture.
                    string reactivateKeyActivationFailedText = String.Format(
                        _reactivateKeyTextProvider.ReactivationFailedText,
                        canBeReactivatedDate.Date.ToString("d", CultureInfo.CurrentUICulture));

                    _dravotoDialogShower.Show(_reactivateKeyTextProvider.ReactivationFailedTitleText,
                        reactivateKeyActivationFailedText, DravotoDialogIcon.Exclamation);
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
