/*
 * Returns the MegaPackEverywhere offer design on every call, taking no inputs.
 */
namespace Monetization.Services.DesignProviders
{
	public class MegaPackEverywhereOfferDesignProvider : IOfferDesignProvider
	{
	    public Model.OfferDesign GetOfferDesign()
		{
		    return Model.OfferDesign.MegaPackEverywhere;
		}
	}
}
