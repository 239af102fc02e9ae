using System;
using NorneDex.Shared.DTO.Enums;
using Newtonsoft.Json;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// App data that can be shown to users, built on the shared resource fields.
    /// </summary>
    public class AppPublic : ResourcePublic
    {
        public string AppDefinitions { get; set; }
        public string Configuration { get; set; }
        /// <summary>
        /// Link to the data (the spreadsheet) of the app
        /// </summary>
        public string SpreadsheetUrl { get; set; }
        public string TermsOfUseUrl { get; set; }
        public string PrivacyPolicyUrl { get; set; }
        public string Imprint { get; set; }

        /// <summary>
        /// Kept for older clients. EvaluationStart now carries this information.
        /// </summary>
        [Obsolete("Use EvaluationStart instead")]
        public bool IsCommercial { get; set; }

        public DateTimeOffset? EvaluationStart { get; set; }
        public string Origin { get; set; }
        public bool BotEnabled { get; set; }
        public bool IsCopyable { get; set; }
        public string DynamicSheet { get; set; }
        public string WizardVersion { get; set; }

        /// <summary>
        /// If true and an offline package is available, the app can be downloaded for offline usage.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAvailableOffline { get; set; }
    }
}
