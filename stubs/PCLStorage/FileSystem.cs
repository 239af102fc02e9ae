// Stands in for PCLStorage.FileSystem: the app's local storage is the folder "LocalStorage" in the
// stand-in device's data folder (NORNEDEX_DATA_DIR, else "NorneDex" under the user's local
// application data).
using System;
using System.IO;

namespace PCLStorage
{
    public sealed class FileSystem
    {
        public static FileSystem Current { get; } = new FileSystem();

        public IFolder LocalStorage
        {
            get
            {
                string path = Path.Combine(StandIns.StandInDataFolder.Root, "LocalStorage");
                Directory.CreateDirectory(path);
                return new FileSystemFolder(path);
            }
        }
    }
}
