/*
 * Identity of an app for telemetry, built implicitly from a bare id string (Name stays null) or
 * from an AppPublic's id and name.
 */
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.Telemetry.Primitives;

public class TelemetryApp
{
    public string Id { get; set; }
    public string? Name { get; set; }

    public static implicit operator TelemetryApp(string id)
    {
        return new TelemetryApp { Id = id };
    }

    public static implicit operator TelemetryApp(AppPublic app)
    {
        return new TelemetryApp { Id = app.Id, Name = app.Name };
    }
}
