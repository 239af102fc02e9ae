/*
 * Holds a read-only list of app sets, each pairing a provider with its apps.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetApps
    {
        public IReadOnlyList<DynamicSheetAppsSet> AppSets { get; set; }
    }
}
