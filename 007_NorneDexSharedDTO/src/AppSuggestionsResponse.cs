using System.Collections.Generic;
using NorneDex.Shared.DTO.Wizard;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Def of the response of the spreadsheets request
    /// </summary>
    public class AppSuggestionsResponse
    {
        /// <summary>
        /// A collection of App suggestions [Optional].
        /// </summary>
        public Dictionary<string, AppSuggestion> AppSuggestions { get; set; }

        /// <summary>
        /// The 'best' object of type "AppSuggestion"
        /// </summary>
        public string DefaultSuggestion { get; set; }

        /// <summary>
        /// All item suggestions for the given spreadsheet.
        /// </summary>
        public AppSuggestionsItemSuggestions ItemSuggestions { get; set; }

        /// <summary>
        /// Older shape of this response. AppSuggestions replaces it.
        /// </summary>
        [System.Obsolete]
        public Dictionary<string, TemporaryApp> Suggestions { get; set; }

        /// <summary>
        /// Scores keyed like Suggestions. Each AppSuggestion now carries its own Likelihood.
        /// </summary>
        [System.Obsolete]
        public Dictionary<string, double> SuggestionsLikelihoods { get; set; }
    }
}
