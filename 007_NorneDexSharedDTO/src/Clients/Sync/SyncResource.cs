/*
 * Identifies a resource by id and a version held as raw bytes; arrays compare by reference, so
 * versions must be compared element by element.
 */
namespace NorneDex.Shared.DTO.Clients.Sync
{
    public class SyncResource
    {
        public string Id { get; set; }

        public byte[] Version { get; set; }
    }
}
