using Monetization.Payments;

namespace Monetization.Services.AnalyticsSenders
{
    /// <summary>
    /// Sends show and pay-selected analytics for a discount offer.
    /// </summary>
    public interface IDiscountOfferAnalyticsSender
    {
        void SendShowDiscountOfferEvent(string packName);

        void SendPaySelectedDiscountEvent(IOffer offer, string paymentSystem);
    }
}
