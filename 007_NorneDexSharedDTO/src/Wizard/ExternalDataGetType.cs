namespace NorneDex.Shared.DTO.Wizard
{
    /// <summary>
    /// The form in which external data is answered.
    /// </summary>
    public enum ExternalDataGetType
    {
    }
}
