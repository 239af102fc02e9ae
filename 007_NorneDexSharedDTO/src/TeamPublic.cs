/*
 * Public team shape adding a list of hub strings to the name.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class TeamPublic : TeamBase
    {
        public IList<string> Hubs { get; set; }
    }
}
