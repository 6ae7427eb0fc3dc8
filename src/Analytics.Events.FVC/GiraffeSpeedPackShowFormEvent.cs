/*
 * Data-free event whose class alone tells listeners what happened.
 */
namespace Analytics.Events.FVC
{
    public class GiraffeSpeedPackShowFormEvent : IEvent
    {
    }
}
