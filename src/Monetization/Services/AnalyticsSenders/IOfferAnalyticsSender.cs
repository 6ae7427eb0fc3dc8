#region using

using Monetization.Payments;

#endregion

namespace Monetization.Services.AnalyticsSenders
{
    /// <summary>
    /// Sends show and pay-selected analytics for an offer. The source is null when the caller gives
    /// none.
    /// </summary>
    public interface IOfferAnalyticsSender
    {
        /// <summary>
        /// Sends data for Show event
        /// </summary>
        /// <param name="packName">Name of the pack</param>
        /// <param name="source">Source of the offer showing</param>
        void SendShowOfferEvent(string packName, string source = null);

        /// <summary>
        /// Sends data for PaySelected event
        /// </summary>
        /// <param name="offer">Offer data</param>
        /// <param name="paymentSystem">Payment system</param>
        /// <param name="source">Source of the offer showing</param>
        void SendPaySelectedEvent(IOffer offer, string paymentSystem, string source = null);    
    }
}
