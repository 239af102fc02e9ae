/*
 * Counts devices, anonymous users and registered users as separate integers.
 */
namespace NorneDex.Shared.DTO.Miscellaneous.Statistics
{
    public class AccountReachStatistics
    {
        public int Devices { get; set; }

        public int AnonymousUsers { get; set; }

        public int RegisteredUsers { get; set; }
    }
}
