using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Config of the temporary app.
    /// </summary>
    public class TemporaryApp
    {
        /// <summary>
        /// The app definitions as JSON string.
        /// </summary>
        public string AppDefinitions { get; set; }

        /// <summary>
        /// The card definitions as JSON string.
        /// </summary>
        public string CardDefinitions { get; set; }

        /// <summary>
        /// The app configuration (sheet only config).
        /// </summary>
        public string Configuration { get; set; }

        /// <summary>
        /// The spreadsheet with the app.
        /// </summary>
        public byte[] Sheet { get; set; }

        /// <summary>
        /// Warnings regarding this suggestion.
        /// </summary>
        public ICollection<AppSuggestionsWarning> Warnings { get; set; }
    }
}
