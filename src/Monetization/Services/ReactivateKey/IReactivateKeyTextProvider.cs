namespace Monetization.Services.ReactivateKey
{
    /// <summary>
    /// The texts of the reactivation dialogs. ReactivationFailedText holds {0} for the date from
    /// which the key can be reactivated.
    /// </summary>
    public interface IReactivateKeyTextProvider
    {
        string ReactivationSuccessTitleText { get; }

        string ReactivationSuccessText { get; }

        string ReactivationFailedTitleText { get; }

        string ReactivationFailedText { get; }
    }
}
