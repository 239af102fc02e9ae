/*
 * Carries a cache change as a set of changed entries and a set of deleted ids. Both inputs are
 * copied into lists, and a null input becomes an empty list, so neither property is null.
 */
namespace NorneDex.Native.Domain.AppResource
{
  using System.Collections.Generic;
  using System.Linq;

  public class ResourceCacheChangedMessage
  {
    public List<ResourceCacheEntry> ChangedEntries { get; }

    public List<string> DeletedEntries { get; }

    public ResourceCacheChangedMessage(IEnumerable<ResourceCacheEntry> changed = null, IEnumerable<string> deleted = null)
    {
      ChangedEntries = (changed?.ToList()) ?? new List<ResourceCacheEntry>();
      DeletedEntries = (deleted?.ToList()) ?? new List<string>();
    }
  }
}
