using Monetization.Model;

namespace Monetization.Services.DesignProviders
{
    /// <summary>
    /// Chooses how the offer window looks.
    /// </summary>
    public interface IOfferDesignProvider
    {
        OfferDesign GetOfferDesign();
    }
}
