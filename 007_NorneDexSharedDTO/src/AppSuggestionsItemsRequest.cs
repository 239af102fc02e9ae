using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Same as the single-item request, but for several addresses at once.
    /// </summary>
    public class AppSuggestionsItemsRequest
    {
        /// <summary>
        /// Url of the source spreadsheet [Optional].
        /// </summary>
        public System.Uri SpreadsheetUrl { get; set; }

        /// <summary>
        /// Type of the item [Optional].
        /// </summary>
        public AppSuggestionsItemType Type { get; set; }

        /// <summary>
        /// Addresses of the item [Optional].
        /// </summary>
        public IReadOnlyCollection<string> Addresses { get; set; }
    }
}
