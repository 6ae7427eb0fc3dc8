/*
 * Records a payment-system code string, kept as passed in, including null, and immutable
 * afterwards.
 */
namespace Analytics.Events.FVC
{
    public class GiraffeSpeedPackSaleEvent : IEvent
    {
        public string CodePaymentSystem { get;}

        public GiraffeSpeedPackSaleEvent(string codePaymentSystem)
        {
            CodePaymentSystem = codePaymentSystem;
        }
    }
}
