using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Provides all items (charts, maps, ...) of an app.
    /// </summary>
    public class AppSuggestionsItems
    {
        /// <summary>
        /// Items keyed by their identifier.
        /// </summary>
        public IDictionary<string, AppSuggestionsItem> Items { get; set; }
    }
}
