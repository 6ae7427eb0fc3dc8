/*
 * Passes each analytics call on to every sender registered through a fluent builder. Create
 * returns an empty instance, and each With method appends one sender and returns the same object
 * for chaining. Offer events go only to the offer list and discount events only to the discount
 * list, in the order the senders were added. With no senders added, the calls do nothing.
 */
#region using

using System.Collections.Generic;
using Monetization.Payments;

#endregion

namespace Monetization.Services.AnalyticsSenders
{
    public class PackAnalyticsSender : IOfferAnalyticsSender, IDiscountOfferAnalyticsSender
    {
        private readonly List<IOfferAnalyticsSender> _offerAnalyticsSenders;

        private readonly List<IDiscountOfferAnalyticsSender> _discountOfferAnalyticsSenders;

        private PackAnalyticsSender()
        {
            _offerAnalyticsSenders = new List<IOfferAnalyticsSender>();
            _discountOfferAnalyticsSenders = new List<IDiscountOfferAnalyticsSender>();
        }

        public static PackAnalyticsSender Create() => new PackAnalyticsSender();

        /// <summary>
        /// Duplicates are not filtered, so a sender added twice receives each event twice.
        /// </summary>
        public PackAnalyticsSender WithOfferAnalyticsSender(IOfferAnalyticsSender sender)
        {
            _offerAnalyticsSenders.Add(sender);
            return this;
        }

        public PackAnalyticsSender WithDiscountOfferAnalyticsSender(IDiscountOfferAnalyticsSender sender)
        {
            _discountOfferAnalyticsSenders.Add(sender);
            return this;
        }

        /// <summary>
        /// An exception from one sender stops List.ForEach, so the senders after it miss that
        /// event.
        /// </summary>
        public void SendShowOfferEvent(string packName, string source = null)
            => _offerAnalyticsSenders.ForEach(sender => sender.SendShowOfferEvent(packName, source));

        public void SendPaySelectedEvent(IOffer offer, string paymentSystem, string source = null)
            => _offerAnalyticsSenders.ForEach(sender => sender.SendPaySelectedEvent(offer, paymentSystem, source));

        public void SendShowDiscountOfferEvent(string packName)
            => _discountOfferAnalyticsSenders.ForEach(sender => sender.SendShowDiscountOfferEvent(packName));

        public void SendPaySelectedDiscountEvent(IOffer offer, string paymentSystem)
            => _discountOfferAnalyticsSenders.ForEach(sender => sender.SendPaySelectedDiscountEvent(offer, paymentSystem));
    }
}
