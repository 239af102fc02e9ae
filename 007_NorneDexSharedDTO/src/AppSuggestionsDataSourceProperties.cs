namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Some properties of the data source.
    /// </summary>
    public class AppSuggestionsDataSourceProperties
    {
        /// <summary>
        /// If the current user has edit permissions.
        /// </summary>
        public bool CanEdit { get; set; }
    }
}
