using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.AppResource
{
    /// <summary>
    /// The files that belong to a resource, such as its images.
    /// </summary>
    public interface IResourceFilesService
    {
        Task<byte[]> GetFileAsync(string id, string name);

        Task InsertFileAsync(string id, string name, byte[] data);

        Task DeleteFilesAsync(string id);

        object ResolveImage(string id, string url);

        object ResolveCardBackgroundImage(string id, string url, byte[] version);

        /// <summary>
        /// The address of the card image the server renders for the resource at this version.
        /// </summary>
        Uri GetCardImageUrl(string id, byte[] version, bool noCaption);
    }
}
