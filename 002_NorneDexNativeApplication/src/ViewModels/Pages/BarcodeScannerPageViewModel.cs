using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.Resources;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    /// <summary>
    /// Holds the last barcode the scanner page detected, for binding.
    /// </summary>
    public class BarcodeScannerPageViewModel : PageViewModel
    {
        private string _detectedBarcode;
        public string DetectedBarcode
        {
            get => _detectedBarcode;
            set => this.SetProperty(ref _detectedBarcode, value);
        }

        public BarcodeScannerPageViewModel() : base(Strings.ScanBarcode)
        {
        }

        /// <summary>
        /// Opens the scanner page; each barcode it detects is handed to onDetected. Without camera permission nothing
        /// is opened.
        /// </summary>
        public static async Task ScanAsync(Action<string> onDetected)
        {
            if (!await ServiceLocator.PermissionsService.RequestPermissionAsync<Permissions.Camera>())
                return;

            // The handler stays attached to the scanner view model.
            var pageVM = new BarcodeScannerPageViewModel();
            pageVM.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(DetectedBarcode))
                {
                    onDetected(pageVM.DetectedBarcode);
                }
            };

            ServiceLocator.NavigationService.ContentPushModal(pageVM);
        }
    }
}
