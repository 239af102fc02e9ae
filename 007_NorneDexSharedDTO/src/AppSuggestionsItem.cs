namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Provides properties about an item (chart, table, ...) of an app.
    /// </summary>
    public class AppSuggestionsItem
    {
        /// <summary>
        /// The processed configuration.
        /// </summary>
        public string Configuration { get; set; }

        /// <summary>
        /// A collection of warnings [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<AppSuggestionsWarning> Warnings { get; set; }
    }
}
