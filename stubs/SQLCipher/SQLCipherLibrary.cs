// Stands in for the SQLCipher build of sqlite-net that the phone app carried: sends sqlite-net's
// native library "e_sqlite3" to Debian's SQLCipher (libsqlcipher.so.0, package libsqlcipher0).
using System;
using System.Runtime.InteropServices;

namespace SQLCipher
{
    /// <summary>
    /// Points sqlite-net at SQLCipher. Call <see cref="Init"/> once before the first connection.
    /// </summary>
    public static class SQLCipherLibrary
    {
        private static readonly object Gate = new object();
        private static bool _initialized;

        /// <summary>
        /// Sets the resolver once per process; later calls do nothing (a second resolver would throw).
        /// </summary>
        public static void Init()
        {
            lock (Gate)
            {
                if (_initialized)
                {
                    return;
                }

                NativeLibrary.SetDllImportResolver(typeof(SQLitePCL.SQLite3Provider_e_sqlite3).Assembly,
                    (name, assembly, path) => name == "e_sqlite3" ? NativeLibrary.Load("libsqlcipher.so.0") : IntPtr.Zero);
                _initialized = true;
            }
        }
    }
}
