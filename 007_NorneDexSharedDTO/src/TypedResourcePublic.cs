/*
 * A public resource tagged with its ResourceType, so mixed lists can be told apart.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class TypedResourcePublic : ResourcePublic
    {
        public ResourceType Type { get; set; }
    }
}
