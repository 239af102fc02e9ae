/*
 * A resource reference extended with its team's id and name.
 */
namespace NorneDex.Shared.DTO
{
    public class SharedResource : ResourceReference
    {
        public string TeamId { get; set; }
        public string TeamName { get; set; }
    }
}
