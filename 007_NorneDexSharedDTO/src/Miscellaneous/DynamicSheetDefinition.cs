using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    /// <summary>
    /// Describes how a sheet is filled from a provider, either by named queries or by the obsolete
    /// single query.
    /// </summary>
    public class DynamicSheetDefinition
    {
        /// <summary>Query provider</summary>
        public string Provider { get; set; }

        /// <summary>
        /// Named queries; each names a table or gives its own query text.
        /// </summary>
        public Dictionary<string, DynamicSheetQueryCommand> Queries { get; set; }

        /// <summary>SQL string.</summary>
        [System.Obsolete("use Queries instead")]
        public string QueryString { get; set; }

        /// <summary> Query parameter overrides. </summary>
        public Dictionary<string, object> Parameters { get; set; }

        /// <summary> Excel template. </summary>
        public string Template { get; set; }
    }
}
