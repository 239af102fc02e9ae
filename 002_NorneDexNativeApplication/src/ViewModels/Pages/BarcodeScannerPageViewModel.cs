using NorneDex.Native.Domain.Resources;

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
    }
}
