using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Wizard
{
    /// <summary>
    /// Looks up items by identifier rather than by cell address.
    /// </summary>
    public class AppSuggestionsItemByIdRequest
    {
        /// <summary>
        /// Url of the source spreadsheet [Optional].
        /// </summary>
        public Uri SpreadsheetUrl { get; set; }

        /// <summary>
        /// Type of the item [Optional].
        /// </summary>
        public AppSuggestionsItemType Type { get; set; }

        /// <summary>
        /// Identifiers of the item [Optional].
        /// </summary>
        public IReadOnlyCollection<string> Identifiers { get; set; }
    }
}
