using Common.Tools.License;

namespace Monetization.Packs.Legacy
{
    /// <summary>
    /// A key whose use on this computer the licence checker decides.
    /// </summary>
    public class License : ILicense
    {
        private readonly ILicenseChecker _licenseChecker;

        public License(ILicenseChecker licenseChecker, string key)
        {
            _licenseChecker = licenseChecker;
            Key = key;
        }

        public string Key { get; }

        public bool CanBeUsedOnThisPc => _licenseChecker.Check(Key);
    }
}
