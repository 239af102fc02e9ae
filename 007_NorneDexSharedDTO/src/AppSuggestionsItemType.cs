namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// The kind of item the app wizard suggests.
    /// </summary>
    public enum AppSuggestionsItemType
    {
    }
}
