/*
 * Builds ResourceReference values from resource DTOs and cache entries, and turns a reference into
 * a TypedEntity. Each overload rejects a null argument and then goes through
 * CreateResourceReference.
 */
namespace NorneDex.Native.Domain.AppResource
{
  using System;
  using NorneDex.Shared.DTO;
  using NorneDex.Shared.DTO.Utils;

  public static class ReferenceUtil
  {
    public static ResourceReference CreateResourceReference(string id, ResourceType type)
    {
      // Only a null id is rejected, so an empty or whitespace id still produces a reference.
      if (id == null)
      {
        throw new ArgumentNullException(nameof(id));
      }

      return new ResourceReference
      {
        ResourceId = id,
        ResourceType = type
      };
    }

    public static ResourceReference CreateReference(this AppPublic app)
    {
      if (app == null)
      {
        throw new ArgumentNullException(nameof(app));
      }

      return CreateResourceReference(app.Id, ResourceType.App);
    }

    public static ResourceReference CreateReference(this HubPublic hub)
    {
      if (hub == null)
      {
        throw new ArgumentNullException(nameof(hub));
      }

      return CreateResourceReference(hub.Id, ResourceType.Hub);
    }

    public static ResourceReference CreateReference(this ResourcePublic resource)
    {
      if (resource == null)
      {
        throw new ArgumentNullException(nameof(resource));
      }

      // Only AppPublic and HubPublic map to a reference. Any other ResourcePublic subtype throws
      // NotSupportedException.
      switch (resource)
      {
        case AppPublic app:
          return CreateReference(app);
        case HubPublic hub:
          return CreateReference(hub);
        default:
          throw new NotSupportedException($"Unable to create reference for {resource.GetType()}");
      }
    }

    public static ResourceReference CreateReference(this ResourceCacheEntry entry)
    {
      if (entry == null)
      {
        throw new ArgumentNullException(nameof(entry));
      }

      // The type comes from the entry's Type property, not from the runtime type of the DTO. A
      // null Dto throws NullReferenceException here.
      return CreateResourceReference(entry.Dto.Id, entry.Type);
    }

    public static TypedEntity ToTypedEntity(this ResourceReference reference)
    {
      if (reference == null)
      {
        throw new ArgumentNullException(nameof(reference));
      }

      return new TypedEntity
      {
        Id = reference.ResourceId,
        Type = reference.ResourceType
      };
    }
  }
}
