/*
 * A share link URL together with a count of clients.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingShareLink
    {
        public string Url { get; set; }
        public int ClientCount { get; set; }
    }
}
