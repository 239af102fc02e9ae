using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// A wizard warning structure.
    /// </summary>
    public class AppSuggestionsWarning
    {
        /// <summary>
        /// The warning code [Optional].
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The warning message.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Cell addresses were the warning applies [Optional].
        /// </summary>
        public ICollection<string> Addresses { get; set; }
    }
}
