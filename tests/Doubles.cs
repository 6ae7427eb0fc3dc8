using System.Collections.Generic;
using System.Linq;
using Analytics;

/// <summary>
/// Keeps the events it is handed.
/// </summary>
public class RecordingAnalytics : IAnalytics
{
    public List<IEvent> Events { get; } = new List<IEvent>();

    public void HandleEvent(IEvent analyticsEvent) => Events.Add(analyticsEvent);

    public T Single<T>() => Events.OfType<T>().Single();
}
