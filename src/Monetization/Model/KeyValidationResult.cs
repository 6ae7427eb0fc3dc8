namespace Monetization.Model
{
    /// <summary>
    /// The outcome of validating a key.
    /// </summary>
    public class KeyValidationResult
    {
        /// <summary>
        /// True when the key is in use elsewhere and may be moved to this computer.
        /// </summary>
        public bool CanReactivate { get; set; }
    }
}
