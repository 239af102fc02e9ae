/*
 * A connection to a provider given by id, with a list of parameters, each holding a key, a display
 * name and a value.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetConnection
    {
        public string ProviderId { get; set; }

        public List<DynamicSheetConnectionParamater> Parameters { get; set; }
    }
}
