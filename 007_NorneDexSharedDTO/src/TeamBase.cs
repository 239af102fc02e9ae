/*
 * Base for team shapes: a name on top of user-created entity data.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class TeamBase : UserCreatedEntityData
    {
        public string Name { get; set; }
    }
}
