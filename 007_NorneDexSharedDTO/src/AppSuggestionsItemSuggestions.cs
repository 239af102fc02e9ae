using Newtonsoft.Json;
using NorneDex.Shared.DTO.Wizard;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Suggested items of each kind found in the spreadsheet.
    /// </summary>
    public class AppSuggestionsItemSuggestions
    {
        /// <summary>
        /// Collection of chart suggestions [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<AppSuggestionsItem> Charts { get; set; }

        /// <summary>
        /// Collection of table suggestions [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<AppSuggestionsItem> Tables { get; set; }

        /// <summary>
        /// Collection of map suggestions [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<AppSuggestionsItem> Maps { get; set; }

        /// <summary>
        /// Collection of calendar suggestions [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<AppSuggestionsItem> Calendars { get; set; }

        /// <summary>
        /// Collection of print area suggestions [Optional].
        /// </summary>
        public System.Collections.Generic.ICollection<string> PrintAreas { get; set; }

        /// <summary>
        /// Some properties of the data source.
        /// </summary>
        public AppSuggestionsDataSourceProperties DataSourceProperties { get; set; }
    }
}
