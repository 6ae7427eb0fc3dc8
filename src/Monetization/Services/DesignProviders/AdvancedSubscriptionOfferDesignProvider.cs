/*
 * Returns the WeekAdvancedSubscription offer design on every call, taking no inputs.
 */
namespace Monetization.Services.DesignProviders
{
	public class AdvancedSubscriptionOfferDesignProvider : IOfferDesignProvider
	{
	    public Model.OfferDesign GetOfferDesign()
		{
		    return Model.OfferDesign.WeekAdvancedSubscription;
		}
	}
}
