/*
 * Pairs a role string with a team id for a permission query.
 */
using System;

namespace NorneDex.Shared.DTO
{
    public class GetUserPermissionResponse
    {
        public string Role { get; set; }
        public Guid TeamId { get; set; }
    }
}
