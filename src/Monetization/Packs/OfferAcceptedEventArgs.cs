using System;
using Monetization.Payments;

namespace Monetization.Packs
{
    /// <summary>
    /// Carries the offer whose payment page is being opened.
    /// </summary>
    public class OfferAcceptedEventArgs : EventArgs
    {
        public OfferAcceptedEventArgs(IOffer offer)
        {
            Offer = offer;
        }

        public IOffer Offer { get; }
    }
}
