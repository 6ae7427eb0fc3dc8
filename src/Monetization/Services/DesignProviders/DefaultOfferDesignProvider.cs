/*
 * Returns the Default offer design on every call, taking no inputs.
 */
using Monetization.Model;

namespace Monetization.Services.DesignProviders
{
	public class DefaultOfferDesignProvider : IOfferDesignProvider
	{
	    public OfferDesign GetOfferDesign()
		{
		    return OfferDesign.Default;
		}
	}
}
