// Stand-ins for the licence server: the checker refuses every key and the reactivation API
// refuses every reactivation. Nothing here accepts a key.
using System;
using Common.Tools;
using Common.Tools.License;

namespace Host
{
    public class RefusingLicenseChecker : ILicenseChecker
    {
        public event EventHandler LicenseInvalid;

        /// <summary>
        /// Refuses the key and reports it invalid.
        /// </summary>
        public bool Check(string key)
        {
            LicenseInvalid?.Invoke(this, EventArgs.Empty);
            return false;
        }
    }

    public class RefusingReactivateKeyApi : IReactivateKeyApi
    {
        private readonly int _daysBeforeNextActivation;

        public RefusingReactivateKeyApi(int daysBeforeNextActivation)
        {
            _daysBeforeNextActivation = daysBeforeNextActivation;
        }

        /// <summary>
        /// Refuses with no message and the wait in days that it was given.
        /// </summary>
        public ReactivateResponse ReactivateKeyForMachine(string key, string machineHashHex)
            => new ReactivateResponse { IsSuccess = false, DaysBeforeNextActivation = _daysBeforeNextActivation };
    }
}
