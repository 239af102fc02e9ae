namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Asks for a single item of the spreadsheet by its address.
    /// </summary>
    public class AppSuggestionsItemRequest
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
        /// Address of the item [Optional].
        /// </summary>
        public string Address { get; set; }
    }
}
