// Plain stand-in for the telemetry service's client library: an event is created and sent nowhere.
// The telemetry service is not rebuilt.
namespace DataAnalytics
{
    public class TelemetryEvent
    {
        public static TelemetryEvent Create(string name, string category, int value)
        {
            return new TelemetryEvent();
        }
    }
}
