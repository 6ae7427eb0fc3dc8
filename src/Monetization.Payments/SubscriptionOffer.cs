/*
 * Holds the fixed terms of a subscription offer, and its constructor rejects any offer type other
 * than the week, month and six-month subscriptions. The monthly figure is worked out on demand by
 * dividing Price by the duration in months that matches Type.
 */
namespace Monetization.Payments
{
    using System;

    public class SubscriptionOffer : IOffer
    {
        /// <summary>
        /// Previous and renewal prices default to 0 and the coupon to null; none of them affects
        /// PerMonthPrice.
        /// </summary>
        public SubscriptionOffer(double price,
                                 Products product,
                                 PackType pack,
                                 OfferType type,
                                 Currency currency = Currency.Usd,
                                 string coupon = null,
                                 double previousPrice = 0,
                                 double renewalPrice = 0)
        {
            // Because Type is set only here after this check, every instance has a duration, so
            // PerMonthPrice never reaches the throw below.
            if (type != OfferType.SubscriptionWeek && type != OfferType.SubscriptionMonth && type != OfferType.SubscriptionSixMonths)
            {
                throw new ArgumentException("Only subscription offer types are supported");
            }

            Price = price;
            PreviousPrice = previousPrice;
            Product = product;
            Pack = pack;
            Type = type;
            Currency = currency;
            Coupon = coupon;
            RenewalPrice = renewalPrice;
        }

        public double Price { get; }

        public double RenewalPrice { get; }

        public double PreviousPrice { get; }

        /// <summary>
        /// This is the total price spread over the duration. For example, a six-month offer at 60
        /// gives 10. A week offer counts as 12/52 of a month, so a week at 3 gives 13. Month offers
        /// return Price unchanged.
        /// </summary>
        public double PerMonthPrice => Price / GetSubscriptionDurationInMonths();

        public Products Product { get; }

        public PackType Pack { get; }

        public OfferType Type { get; }

        public Currency Currency { get; }

        public string Coupon { get; }

        private double GetSubscriptionDurationInMonths()
        {
            switch (Type)
            {
                case OfferType.SubscriptionWeek:
                    // Writing 12.0 forces floating-point division; 12 / 52 in integer arithmetic
                    // would be 0 and make PerMonthPrice divide by zero.
                    return 12.0 / 52;
                case OfferType.SubscriptionMonth:
                    return 1;
                case OfferType.SubscriptionSixMonths:
                    return 6;
                default:
                    throw new ArgumentException("Unsupported offer type");
            }
        }
    }
}
