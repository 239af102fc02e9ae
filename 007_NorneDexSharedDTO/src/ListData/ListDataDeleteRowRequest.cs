using System.Collections.Generic;

namespace NorneDex.Shared.DTO.ListData
{
    /// <summary>
    /// Deletes the row whose values match IdValues.
    /// </summary>
    public class ListDataDeleteRowRequest
    {
        public Dictionary<string, object> IdValues { get; set; }
    }
}
