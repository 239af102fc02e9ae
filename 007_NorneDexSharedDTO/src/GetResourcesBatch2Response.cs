/*
 * Returns fetched resources as one list, each tagged with its type.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class GetResourcesBatch2Response
    {
        public List<TypedResourcePublic> Resources { get; set; }
    }
}
