/*
 * Wraps a list of tables, reusing the provider table type.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetConnectionTables
    {
        public List<DynamicSheetAppProviderTable> Tables { get; set; }
    }
}
