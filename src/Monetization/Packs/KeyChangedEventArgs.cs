using System;

namespace Monetization.Packs
{
    /// <summary>
    /// Carries the key text as the user has it now.
    /// </summary>
    public class KeyChangedEventArgs : EventArgs
    {
        public KeyChangedEventArgs(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
