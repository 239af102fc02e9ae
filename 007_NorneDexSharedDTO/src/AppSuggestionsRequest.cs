using NorneDex.Shared.DTO.Wizard;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Defines properties to generate App suggestions.
    /// </summary>
    public class AppSuggestionsRequest
    {
        /// <summary>
        /// Raw spreadsheet bytes, offered as an alternative to SpreadsheetUrl.
        /// </summary>
        public byte[] Spreadsheet {get; set;}

        /// <summary>
        /// Url of the source spreadsheet.
        /// </summary>
        public string SpreadsheetUrl {get; set;}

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
        public string OriginalSpreadsheetUrl {get; set;}

        /// <summary>
        /// A hint, in which direction the template should lead.
        /// </summary>
        public string TemplateHint {get; set;}

        /// <summary>
        /// A list of hints pointing on cells that are required or recommended for the App flow. Deprecated!
        /// </summary>
        public string[] CellHints {get; set;}

        /// <summary>
        /// If the flow detects multiple sheets, the specific sheet to use.
        /// </summary>
        public string DefaultSheet { get; set; }
    }
}
