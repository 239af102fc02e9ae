/*
 * A query against one schema and table, with the query text and a list of column names.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetQueryCommand
    {
        public string Schema { get; set; }

        public string Table { get; set; }

        public string Query { get; set; }

        public List<string> Columns { get; set; }
    }
}
