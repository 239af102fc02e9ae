/*
 * Holds a single user count.
 */
namespace NorneDex.Shared.DTO.Miscellaneous.Statistics
{
    public class ResourceStatistics
    {
        public int Users { get; set; }
    }
}
