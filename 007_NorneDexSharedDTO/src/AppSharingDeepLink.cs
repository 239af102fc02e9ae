/*
 * Wraps a single deep link URL as its own object.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingDeepLink
    {
        public string Url { get; set; }
    }
}
