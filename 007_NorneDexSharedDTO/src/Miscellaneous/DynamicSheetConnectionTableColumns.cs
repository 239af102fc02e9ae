/*
 * Wraps a list of provider table columns.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetConnectionTableColumns
    {
        public List<DynamicSheetAppProviderTableColumn> Columns { get; set; }
    }
}
