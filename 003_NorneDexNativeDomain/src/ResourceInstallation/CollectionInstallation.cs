/*
 * Installation record for a collection, storing a generic public resource DTO.
 */
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class CollectionInstallation : Installation<ResourcePublic>
    {
    }
}
