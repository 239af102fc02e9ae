/*
 * Pairs a cached resource DTO with its resource type.
 */
namespace NorneDex.Native.Domain.AppResource
{
  using NorneDex.Shared.DTO;

  public class ResourceCacheEntry
  {
    public ResourcePublic Dto { get; set; }

    public ResourceType Type { get; set; }
  }
}
