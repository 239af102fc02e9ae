using System.Collections.Generic;

namespace NorneDex.Shared.DTO.ListData
{
    /// <summary>
    /// Changes the row whose values match IdValues to the values in Data.
    /// </summary>
    public class ListDataPatchRowRequest
    {
        public Dictionary<string, object> IdValues { get; set; }

        public Dictionary<string, object> Data { get; set; }
    }
}
