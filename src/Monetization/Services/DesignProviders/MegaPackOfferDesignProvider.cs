/*
 * Returns the NewMegaPack offer design on every call, taking no inputs.
 */
using Monetization.Model;

namespace Monetization.Services.DesignProviders
{
	public class MegaPackOfferDesignProvider : IOfferDesignProvider
	{
	    public OfferDesign GetOfferDesign()
		{
		    return OfferDesign.NewMegaPack;
		}
	}
}
