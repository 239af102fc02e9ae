using NorneDex.Native.Domain.FileSystem;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for opening a platform-specifc document preview.
    /// </summary>
    public interface IDocumentPreviewService
    {
        /// <summary>
        /// Shows a preview of a document.
        /// </summary>
        /// <param name="file">File to preview.</param>
        void ShowPreview(IFile file);
    }
}
