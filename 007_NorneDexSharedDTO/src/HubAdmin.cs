/*
 * Admin hub shape; it declares no members beyond HubPublic's.
 */
namespace NorneDex.Shared.DTO
{
    public class HubAdmin : HubPublic
    {
    }
}
