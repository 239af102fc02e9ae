using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Cell values of an app, keyed by cell address.
    /// </summary>
    public class AppDataValues
    {
        /// <summary>
        /// Values as pair of key (cell address) and value (as primitive types (e.g. double) or array
        /// </summary>
        public Dictionary<string, object> Values { get; set; }
    }
}
