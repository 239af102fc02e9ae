/*
 * Ties a principal, by id and PrincipalType, to an entity, by id and EntityType, with a role
 * string, and adds the principal's name, email and role, an invitation id, a pending flag and a
 * team-invitation flag.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class EntityPrincipalAdmin : EntityData, IEntityReference, IPrincipalReferenceDescriptor
    {
         public string EntityId { get; set; }
         public EntityType EntityType { get; set; }

         public string PrincipalId { get; set; }
         public PrincipalType PrincipalType { get; set; }

         public string Role { get; set; }

         public bool IsPending { get; set; }

         public string PrincipalName { get; set; }
         public string PrincipalEmail { get; set; }
         public string PrincipalRole { get; set; }

         public string InvitationId { get; set; }

        public bool IsPartOfTeamInvitation { get; set; }
    }
}
