// Stand-in for the maker's shared Common.Tools.License library: the licence contracts. The
// checker itself is the licence server's (see stubs/Host).
using System;

namespace Common.Tools.License
{
    public interface ILicense
    {
        string Key { get; }

        bool CanBeUsedOnThisPc { get; }
    }

    public interface ILicenseChecker
    {
        /// <summary>
        /// Raised when a key is found invalid.
        /// </summary>
        event EventHandler LicenseInvalid;

        /// <summary>
        /// Tells whether the key can be used on this computer.
        /// </summary>
        bool Check(string key);
    }
}
