namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Provides all item suggestions of a spreadsheet.
    /// </summary>
    public class AppSuggestionsItemSuggestionsRequest
    {
        /// <summary>
        /// Url of the source spreadsheet.
        /// </summary>
        public string SpreadsheetUrl { get; set; }

        /// <summary>
        /// Url of the original spreadsheet, if <paramref name="SpreadsheetUrl"/>
        /// is a modified version of the spreadsheet. This property is used to
        /// retrieve additional information about the <paramref name="SpreadsheetUrl"/>
        /// spreadsheet which is e.g. not available because of an outdated 'cached'
        /// project inside of the bot server's memory. Example: An Excel Table
        /// is missing within <paramref name="SpreadsheetUrl"/> because the corresponding
        /// 'cached' project inside the bot server does not contain this change.
        /// This information can be retrieved from the respective project of the
        /// <paramref name="OriginalSpreadsheetUrl"/> spreadsheet.
        /// </summary>
        public string OriginalSpreadsheetUrl { get; set; }

    }
}
