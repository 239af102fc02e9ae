using System;
using System.Collections.Generic;
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Admin view of an invitation that grants Role on the entity given by EntityId and EntityType.
    /// </summary>
    public class InvitationAdmin : UserCreatedEntityData, IEntityReference
    {
        public string EntityId { get; set; }
        public EntityType EntityType { get; set; }

        public string Role { get; set; }

        /// <summary>
        /// Id of the <see cref="EntityPrincipal"/> added to the TargetEntity identified by <see cref="EntityId"/> and <see cref="EntityType"/>
        /// </summary>
        public string EntityPrincipalId { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Kept only for older clients. Resources holds this data now.
        /// </summary>
        [Obsolete("Use Resources")]
        public IList<string> LinkToEntityIds { get; set; }

        /// <summary>
        /// Keyed collection of linked resources that replaces LinkToEntityIds.
        /// </summary>
        public IDictionary<string, string> Resources { get; set; }
    }
}
