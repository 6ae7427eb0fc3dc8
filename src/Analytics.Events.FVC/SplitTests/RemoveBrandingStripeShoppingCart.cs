/*
 * Container for related split-test events and the enum that tags where they came from. The
 * first-start event records a group; Show records the group, a payment-system string and a source;
 * ClickPay records only the source.
 */
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class RemoveBrandingStripeShoppingCart
    {
        public class FirstStartEvent : IEvent
        {
            public FirstStartEvent(SplitTestGroup group)
            {
                Group = group;
            }

            public SplitTestGroup Group { get; }
        }

        public class Show : IEvent
        {
            /// <summary>
            /// The payment-system string is stored unchecked and may be null.
            /// </summary>
            public Show(SplitTestGroup group, string paymentSystem, EventSource eventSource)
            {
                Group = group;
                PaymentSystem = paymentSystem;
                EventSource = eventSource;
            }

            public SplitTestGroup Group { get; }
            public string PaymentSystem { get; }
            public EventSource EventSource { get; }
        }

        public class ClickPay : IEvent
        {
            /// <summary>
            /// Carries no group or payment system, only the source.
            /// </summary>
            public ClickPay(EventSource eventSource)
            {
                EventSource = eventSource;
            }

            public EventSource EventSource { get; }
        }

        public enum EventSource
        {
            /// <summary>
            /// First member, so it has value 0 and is the enum's default.
            /// </summary>
            Unknown,
            Week,
            Unlimited,
            Giraffe,
            RemoveBrandingOffer,
            RemoveBrandingOfferDiscountOfferDiscountSelling,
            MegaPackOffer
        }
    }
}
