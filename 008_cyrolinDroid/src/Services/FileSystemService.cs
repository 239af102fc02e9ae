/*
 * Provides the location of the log folder and reads font files bundled as app assets.
 */
using System.Threading.Tasks;
using Android.App;
using MetroLog.Targets;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Infrastructure.FileSystem;
using PCLStorage;
using System.IO;
using IFolder = NorneDex.Native.Domain.FileSystem.IFolder;

namespace cyrolin.Droid.Services
{
    internal class FileSystemService : FileSystemServiceBase
    {
        private IFolder logsFolder;

        public override IFolder LogFolder
        {
            get
            {
                // The folder adapter is created on first access and then cached; it points at a
                // MetroLogs subfolder under the log target's app-data path.
                return logsFolder ?? (logsFolder = new FolderAdapter(
                    new FileSystemFolder(Path.Combine(new StreamingFileTarget().PathUnderAppData, "MetroLogs"))));
            }
        }

        /// <summary>
        /// Reads the whole asset at "fonts/" plus fontName into memory and returns its bytes; if
        /// the asset is missing, Open throws.
        /// </summary>
        public override async Task<byte[]> GetFontDataAsync(string fontName)
        {
            using (var fontStream = Application.Context.Assets.Open("fonts/" + fontName))
            using (var ms = new MemoryStream())
            {
                await fontStream.CopyToAsync(ms);
                return ms.ToArray();
            }
        }
    }
}
