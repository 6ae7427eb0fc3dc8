/*
 * Holds a pack name string exactly as given, with no validation.
 */
namespace Analytics.Events.FVC
{
    public class ShowPackOfferEvent : IEvent
    {
        public ShowPackOfferEvent(string packName)
        {
            PackName = packName;
        }

        public string PackName { get; }
    }
}
