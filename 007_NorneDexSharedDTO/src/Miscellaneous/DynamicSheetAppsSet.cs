/*
 * Groups apps under one provider. Each app item reuses the global search result fields and adds a
 * decimal price.
 */
using System.Collections.Generic;
using NorneDex.Shared.DTO.GlobalSearch;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetAppsSet
    {
        public DynamicSheetAppProvider Provider { get; set; }

        public IReadOnlyList<DynamicSheetAppsSetItem> Apps { get; set; }
    }

    public class DynamicSheetAppsSetItem : GlobalSearchResultItem
    {
        public decimal Price { get; set; }
    }
}
