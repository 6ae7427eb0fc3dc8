/*
 * A pack unlocked by a key. Activate takes the key, IsInstalled and GetLicense report the outcome,
 * and Activated signals it.
 */
using System;
using Common.Tools.License;

namespace Monetization.Packs
{
    public interface IPack
    {
        void Activate(string key);

        bool IsInstalled { get; }

        ILicense GetLicense();

        event Action<IPack> Activated;
    }
}
