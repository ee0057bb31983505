// Plain stand-in for the telemetry service's client library: an event is built from its values and
// sent nowhere. The telemetry service is not rebuilt.
namespace DataAnalytics
{
    public class TelemetryEvent
    {
        public string Name { get; private set; }
        public string Category { get; private set; }
        public int Value { get; private set; }

        public static TelemetryEvent Create(string name, string category, int value)
        {
            return new TelemetryEvent { Name = name, Category = category, Value = value };
        }
    }
}
