/*
 * Stores any object, including null, as the media description with no type constraint.
 */
namespace Analytics.Events.FVC
{
    public class OpenWithFileEvent : IEvent
    {
        public OpenWithFileEvent(object mediaDescription)
        {
            MediaDescription = mediaDescription;
        }

        public object MediaDescription { get; }
    }
}
