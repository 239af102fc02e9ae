/*
 * Declares the telemetry events for opening, installing and uninstalling a hub. Each is a record
 * built on HubEvent from a TelemetryHub, and each overrides GetEventName to return a fixed
 * lowercase string.
 */
using NorneDex.Native.Domain.Telemetry.Primitives;

namespace NorneDex.Native.Domain.Telemetry.Events
{
    public static class HubEvents
    {
        public record OpenHub(TelemetryHub Hub) : HubEvent(Hub)
        {
            public override string GetEventName() => "openhub";
        }
        public record InstallHub(TelemetryHub Hub) : HubEvent(Hub)
        {
            public override string GetEventName() => "installhub";
        }
        public record UninstallHub(TelemetryHub Hub) : HubEvent(Hub)
        {
            public override string GetEventName() => "uninstallhub";
        }
    }
}
