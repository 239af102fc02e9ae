/*
 * Describes an invitation to an entity, given by id and type, along with the full resource and
 * team objects, the creator, the invitee, and whether the invitee is registered and must
 * authenticate. Many flat fields are marked obsolete, and each one's attribute names the nested
 * Resource or Team property to read instead, so new code should use those nested objects rather
 * than the flat copies.
 */
using System;
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class InvitationPublic : UserCreatedEntityData, IEntityReferenceDescriptor
    {
        public string EntityId { get; set; }
        public EntityType EntityType { get; set; } // can be location or asset

        public TypedResourcePublic Resource { get; set; }
        public TeamPublic Team { get; set; }

        [Obsolete("Use Resource.Name or Team.Name instead")]
        public string EntityName { get; set; }

        public string CreatorEmail { get; set; }
        public string CreatorName { get; set; }

        [Obsolete("Use Resource.CardDefinitions instead")]
        public string CardDefinitions { get; set; }

        public string InviteeEmail { get; set; }
        public string InviteeName { get; set; }

        /// <summary>
        /// Both flags are plain bools, so they read false when left unset.
        /// </summary>
        public bool InviteeRegistered { get; set; }
        public bool RequiresAuthentication { get; set; }

        [Obsolete("Use Resource.Id instead")]
        public string ResourceId { get; set; }

        /// <summary>
        /// A non-nullable enum, so an unset value reads as the enum's default member.
        /// </summary>
        [Obsolete("Use Resource.Type instead")]
        public ResourceType ResourceType { get; set; }

        [Obsolete("Use Resource.Name instead")]
        public string ResourceName { get; set; }

        [Obsolete("Use Resource.Description instead")]
        public string ResourceDescription { get; set; }

        [Obsolete("Use Resource.CardDefinitions instead")]
        public string ResourceCardDefinitions { get; set; }

        [Obsolete("Use Resource.TeamId instead")]
        public string ResourceTeamId { get; set; }

        [Obsolete("Use Resource.TeamName instead")]
        public string ResourceTeamName { get; set; }
    }
}
