/*
 * Describes one table or view of a provider by schema, name and columns, with IsView telling the
 * two apart.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetAppProviderTable
    {
        public string Schema { get; set; }

        public string Name { get; set; }

        public IList<DynamicSheetAppProviderTableColumn> Columns { get; set; }

        public bool IsView { get; set; }
    }
}
