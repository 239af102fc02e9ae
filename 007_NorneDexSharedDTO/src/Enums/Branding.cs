namespace NorneDex.Shared.DTO.Enums
{
    /// <summary>
    /// The branding level of an app.
    /// </summary>
    public enum Branding
    {
        Open,
        Free,
    }
}
