// Part of the stand-ins (compiled into each stand-in that keeps files on the phone): where the stand-in phone keeps
// its data.
using System;
using System.IO;

namespace StandIns
{
    internal static class StandInDataFolder
    {
        /// <summary>
        /// The phone's data folder: NORNEDEX_DATA_DIR, else "NorneDex" under the user's local application data.
        /// </summary>
        internal static string Root
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("NORNEDEX_DATA_DIR");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NorneDex")
                    : folder;
            }
        }
    }
}
