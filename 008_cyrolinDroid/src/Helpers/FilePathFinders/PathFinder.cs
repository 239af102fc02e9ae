/*
 * Chooses a scheme-specific finder for an Android URI and resolves the URI to a file path. On
 * disposal, it deletes that file in the background if the temporary files manager can handle it.
 * Finders are tried in list order, and the first whose IsMatch accepts the URI scheme is used.
 * CanHandleScheme runs the same lookup, so callers can check the scheme before resolving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using NorneDex.Native.Domain;
using NorneDex.Native.Domain.FileSystem;

namespace cyrolin.Droid.Helpers.FilePathFinders
{
    class PathFinder: IDisposable
    {
        private readonly Android.Net.Uri _uri;
        private readonly IEnumerable<ISchemePathFinder> _schemePathFinders;

        /// <summary>
        /// Set by GetPathToFileAsync so that Dispose knows which temporary copy to remove.
        /// </summary>
        private string _pathToFile = string.Empty;

        public PathFinder(Android.Net.Uri uri)
        {
            _uri = uri ?? throw new ArgumentNullException(nameof(uri));
            _schemePathFinders = new List<ISchemePathFinder>
            {
                new FileSchemePathFinder(),
                new ContentSchemePathFinder()
            };
        }

        public async Task<string> GetPathToFileAsync()
        {
            var pathFinder = GetPathFinder();
            if (pathFinder == null)
            {
                // An unmatched scheme throws ArgumentException before any finder runs.
                throw new ArgumentException("Unknown data scheme");
            }

            _pathToFile = await pathFinder.GetPathAsync(_uri);
            return _pathToFile;
        }

        private ISchemePathFinder GetPathFinder()
        {
            return _schemePathFinders.FirstOrDefault(x => x.IsMatch(_uri.Scheme));
        }

        public bool CanHandleScheme => GetPathFinder() != null;

        private bool _disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                // Deletion runs on a pool thread, and Dispose returns without waiting for it. Any
                // failure is logged to telemetry instead of being thrown. The flag set below stops
                // repeated Dispose calls from starting another deletion.
                var task = Task.Run(async () => 
                {
                    try
                    {
                        var canBeDeleted = await TemporaryFilesManager.CanFileBeHandledByManager(_pathToFile);

                        if (canBeDeleted)
                        {
                            var tempFilesManager = new TemporaryFilesManager();
                            await tempFilesManager.DeleteFileAsync(_pathToFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        ServiceLocatorCore.TelemetryService.Log(NorneDex.Native.Domain.Telemetry.TelemetryLevel.Error, "PathFinder.Dispose", ex);
                    }
                });

                task.ConfigureAwait(false);

                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
