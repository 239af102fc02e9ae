/*
 * Message carrying the id of a deleted resource, stored without a null check.
 */
namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class InstallationDeletedMessage
    {
        public string Id { get; }

        public InstallationDeletedMessage(string id)
        {
            Id = id;
        }
    }
}
