/*
 * A named group inside a team, referenced by the team's id.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class TeamGroupAdmin : EntityData
    {
        public string TeamId { get; set; }
        public string Name { get; set; }
    }
}
