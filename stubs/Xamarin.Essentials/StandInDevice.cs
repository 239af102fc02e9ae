// Stands in for the phone under Xamarin.Essentials: the app's data folder and the record of what
// the app asked the phone to do (open a browser, pick a photo, ...).
using System;
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The stand-in device. Its data folder is NORNEDEX_DATA_DIR, else "NorneDex" under the user's
    /// local application data.
    /// </summary>
    public static class StandInDevice
    {
        private static readonly List<string> AskedList = new List<string>();

        /// <summary>
        /// What the app asked of the device so far, oldest first, e.g. "Browser.OpenAsync https://...".
        /// </summary>
        public static IReadOnlyList<string> Requests
        {
            get
            {
                lock (AskedList)
                {
                    return AskedList.ToArray();
                }
            }
        }

        internal static string DataFolder
        {
            get
            {
                string folder = StandIns.StandInDataFolder.Root;
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal static void Record(string request)
        {
            lock (AskedList)
            {
                AskedList.Add(request);
            }

            Console.WriteLine("[device] " + request);
        }
    }
}
