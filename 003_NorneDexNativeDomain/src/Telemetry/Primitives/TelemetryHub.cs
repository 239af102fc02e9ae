/*
 * Identity of a hub for telemetry, built implicitly from a bare id string (Name stays null) or
 * from a HubPublic's id and name.
 */
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.Telemetry.Primitives;

public class TelemetryHub
{
    public string Id { get; set; }
    public string? Name { get; set; }

    public static implicit operator TelemetryHub(string id)
    {
        return new TelemetryHub { Id = id };
    }

    public static implicit operator TelemetryHub(HubPublic hub)
    {
        return new TelemetryHub { Id = hub.Id, Name = hub.Name };
    }
}
