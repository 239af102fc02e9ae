using NorneDex.Native.Domain;
using NorneDex.Native.Domain.FileSystem;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Shows a file in the platform's viewer.
    /// </summary>
    public abstract class DocumentPreviewServiceBase : IDocumentPreviewService
    {
        public abstract void ShowPreview(IFile file);
    }
}
