/*
 * Search hits as one list of resources, each carrying its type.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class GlobalSearchResult
    {
        public List<TypedResourcePublic> Resources { get; set; }
    }
}
