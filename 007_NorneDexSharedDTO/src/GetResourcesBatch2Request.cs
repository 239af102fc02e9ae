/*
 * Lists the resource ids to fetch in one batch call.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class GetResourcesBatch2Request
    {
        public List<string> Ids { get; set; }
    }
}
