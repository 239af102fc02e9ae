namespace NorneDex.Shared.DAL.Configuration.Model.App
{
    /// <summary>
    /// Whether the device location is sent with an upload.
    /// </summary>
    public enum LocationRequirement
    {
        None,
        AllowSkipNonCritical,
        AlwaysRequest
    }
}
