/*
 * Gives the shared code the platform barcode scanner page, creating a new instance on every call.
 */
using NorneDex.Native.BarcodeScanner.Android;
using cyrolin.Core.Services;
using Xamarin.Forms;

namespace cyrolin.Droid.Services
{
    internal class BarcodeScannerViewFactory : IBarcodeScannerViewFactory
    {
        public View Create()
        {
            return new BarcodeScannerPage();
        }
    }
}
