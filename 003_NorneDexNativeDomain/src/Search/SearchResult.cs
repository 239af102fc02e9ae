/*
 * Holds one search hit as a read-only pair of resource and type; the constructor rejects a null
 * resource with ArgumentNullException.
 */
using NorneDex.Shared.DTO;
using System;

namespace NorneDex.Native.Domain.Search
{
    public class SearchResult
    {
        public ResourcePublic Resource { get; }
        public ResourceType Type { get; }

        public SearchResult(ResourcePublic resource, ResourceType type)
        {
            Resource = resource ?? throw new ArgumentNullException(nameof(resource));
            Type = type;
        }
    }
}
