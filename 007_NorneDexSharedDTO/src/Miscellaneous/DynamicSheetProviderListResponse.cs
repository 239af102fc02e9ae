/*
 * Wraps the list of dynamic sheet providers.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetProviderListResponse
    {
        public IList<DynamicSheetAppProvider> Providers { get; set; }
    }
}
