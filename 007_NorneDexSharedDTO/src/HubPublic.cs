/*
 * A resource holding hub definitions and a list of app ids.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class HubPublic : ResourcePublic
    {
        public string HubDefinitions { get; set; }

        public List<string> AppIds { get; set; }
    }


}
