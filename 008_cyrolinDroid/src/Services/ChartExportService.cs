/*
 * Saves a chart as a JPEG and opens it in the platform document preview, after asking for
 * permission to write to storage. Any failure, including an argument that is not a chart, is
 * logged to telemetry rather than thrown.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Infrastructure;
using NorneDex.Native.Infrastructure.FileSystem;
using PCLStorage;
using Syncfusion.SfChart.XForms;
using Xamarin.Essentials;

namespace cyrolin.Droid.Services
{
    internal class ChartExportService : ChartExportServiceBase
    {
        private readonly IPermissionsService _permissionService;

        /// <summary>
        /// The parameterless constructor takes the permission service from the service locator; the
        /// other constructor lets a caller supply one.
        /// </summary>
        public ChartExportService() : this(ServiceLocator.PermissionsService) {}

        public ChartExportService(IPermissionsService permissionService)
        {
            _permissionService = permissionService;
        }

        /// <inheritdoc />
        public override async Task ExportAsync(object chartObj)
        {
            try
            {
                // If permission is denied, the export ends silently and nothing is saved or
                // logged.
                if(!await _permissionService.RequestPermissionAsync<Permissions.StorageWrite>())
                    return;

                // If the argument is not an SfChart, the cast yields null, the next call throws,
                // and the catch below records the error.
                var chart = chartObj as SfChart;
                // A fresh GUID for each export keeps a new image from overwriting an earlier one.
                var fileName = $"chart_{Guid.NewGuid()}.jpg";
                chart.SaveAsImage(fileName);
                var libraryFile = new FileAdapter(new FileSystemFile(Android.OS.Environment.ExternalStorageDirectory + "/Pictures/" + fileName));
                ServiceLocatorCore.DocumentPreviewService.ShowPreview(libraryFile);
            }
            catch (Exception exception)
            {
                ServiceLocatorCore.TelemetryService.TrackEvent("error-chartexport", exception);
            }
        }
    }
}
