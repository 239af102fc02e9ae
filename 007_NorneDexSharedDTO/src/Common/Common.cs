namespace NorneDex.Shared.DTO.Common
{
    // Shared types of the API; the routes import this namespace.
}
