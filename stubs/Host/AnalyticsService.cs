// Stand-in for the host's analytics service: it writes each event it is handed, with its type
// and property values, instead of sending it.
using System;
using System.Linq;
using Analytics;

namespace Host
{
    public class ConsoleAnalytics : IAnalytics
    {
        public void HandleEvent(IEvent analyticsEvent)
        {
            var type = analyticsEvent.GetType();
            var name = type.DeclaringType == null ? type.Name : type.DeclaringType.Name + "." + type.Name;
            var values = type.GetProperties().Select(p => p.Name + "=" + p.GetValue(analyticsEvent));
            Console.WriteLine($"  [analytics] {name} {string.Join(", ", values)}".TrimEnd());
        }
    }
}
