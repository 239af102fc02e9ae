namespace NorneDex.Shared.DTO.Apps.Data
{
    // Types of the app data routes; AppRoute imports this namespace.
}
