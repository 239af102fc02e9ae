/*
 * Models a resource reference as a value identified by its ResourceId and ResourceType, so two
 * separate instances holding the same pair are equal under Equals and == and in hash-based
 * collections. The obsolete Id and Type properties read and write those same two values.
 */
using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class ResourceReference : IResourceReference, IEquatable<ResourceReference>
    {
        public string ResourceId { get; set; }

        public ResourceType ResourceType { get; set; }

        [Obsolete("Use ResourceId")]
        public string Id { get => ResourceId; set => ResourceId = value; }

        [Obsolete("Use ResourceType")]
        public ResourceType Type { get => ResourceType; set => ResourceType = value; }

        public override bool Equals(object? obj)
        {
            return Equals(obj as ResourceReference);
        }

        public bool Equals(ResourceReference? other)
        {
            // The string == compares ordinally and case-sensitively, and a null ResourceId matches
            // only another null.
            return other is not null &&
                   ResourceId == other.ResourceId &&
                   ResourceType == other.ResourceType;
        }

        public override int GetHashCode()
        {
            var hashCode = 955733741;
            // EqualityComparer tolerates a null ResourceId, so hashing never throws.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ResourceId);
            hashCode = hashCode * -1521134295 + ResourceType.GetHashCode();
            return hashCode;
        }

        public static bool operator ==(ResourceReference? reference1, ResourceReference? reference2)
        {
            // The default comparer settles null operands itself and otherwise calls
            // Equals(ResourceReference), which avoids recursing into this operator.
            return EqualityComparer<ResourceReference>.Default.Equals(reference1, reference2);
        }

        public static bool operator !=(ResourceReference? reference1, ResourceReference? reference2)
        {
            return !(reference1 == reference2);
        }
    }
}
