/*
 * Keeps one pack's license and whether it counts as installed, using a license storage and a
 * license checker. The constructor reads any saved key and builds a License from it even when the
 * key is empty. It also subscribes to the checker's LicenseInvalid event, which deletes the stored
 * key. Activate builds a License from a typed key; only if that license can be used on this PC
 * does it save the key, replace the current license and raise Activated.
 */
using System;
using Common.Tools.License;
using Monetization.Packs.Legacy;
using Monetization.Services;

namespace Monetization.Packs
{
    public class BasePack : IPack
    {
        private ILicense _license;
        private readonly ILicenseStorage _licenseStorage;
        private readonly ILicenseChecker _licenseChecker;
        /// <summary>
        /// Set when a non-empty key was read from storage at construction or when Activate saved a
        /// key.
        /// </summary>
        private bool _licenseSaved;

        public BasePack(ILicenseStorage licenseStorage, ILicenseChecker licenseChecker)
        {
            this._licenseStorage = licenseStorage;
            this._licenseChecker = licenseChecker;
            string key = _licenseStorage.Read();
            if (!string.IsNullOrEmpty(key))
            {
                _licenseSaved = true;
            }
            licenseChecker.LicenseInvalid += OnLicenseInvalid;

            _license = new License(licenseChecker, key);
        }

        private void OnLicenseInvalid(object sender, EventArgs e)
        {
            _licenseStorage.Delete();
        }

        /// <summary>
        /// Throws if the pack is already installed. A key that fails CanBeUsedOnThisPc is dropped
        /// without notice, and the previous license and stored key stay as they were.
        /// </summary>
        public void Activate(string key)
        {
            if (IsInstalled)
            {
                throw new InvalidOperationException("Pack already installed");
            }
            var license = new License(_licenseChecker, key);
            if (license.CanBeUsedOnThisPc)
            {
                _licenseStorage.Save(license.Key);
                _license = license;
                _licenseSaved = true;
                // Copying the delegate to a local keeps the null check and the call on the same
                // handler list.
                var activatedHandler = Activated;
                if (activatedHandler != null)
                {
                    activatedHandler(this);
                }
            }
        }

        public bool IsInstalled
        {
            get
            {
                // All three conditions are needed, so a license is not enough while no key was
                // stored.
                return _license != null && _licenseSaved && _license.CanBeUsedOnThisPc;
            }
        }

        public ILicense GetLicense()
        {
            return _license;
        }

        public event Action<IPack> Activated;
    }
}
