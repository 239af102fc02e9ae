using System.Collections.Generic;

namespace NorneDex.Shared.DTO.ListData
{
    /// <summary>
    /// Adds a row to a list. Data maps the 1-based column position in the list to the value.
    /// </summary>
    public class ListDataPostRowRequest
    {
        public Dictionary<string, object> Data { get; set; }
    }
}
