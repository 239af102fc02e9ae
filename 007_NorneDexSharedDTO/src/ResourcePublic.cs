/*
 * Base for public resource shapes, adding keywords, visibility flags, a read-only flag and the
 * owning team's id and name to card entity data.
 */
namespace NorneDex.Shared.DTO
{
    public class ResourcePublic : CardEntityData
    {
        public string Keywords { get; set; }
        public bool IsPrivate { get; set; }
        public bool IsHidden { get; set; }
        public bool IsPrototype { get; set; }
        public bool IsReadOnly { get; set; }

        public string TeamId { get; set; }

        public string TeamName { get; set; }
    }
}
