/*
 * Pairs a string ID with a ResourceType; it is marked obsolete in favour of IEntityReference.
 */
using NorneDex.Shared.DTO.Apps;
using System;

namespace NorneDex.Shared.DTO.Utils
{
    [Obsolete("please consider using IEntityReference for flattening the DTOs")]
    public struct TypedEntity
    {
        public string Id { get; set; }
        public ResourceType Type { get; set; }
    }
}
