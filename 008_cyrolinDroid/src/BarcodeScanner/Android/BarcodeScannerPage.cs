using Xamarin.Forms;

namespace NorneDex.Native.BarcodeScanner.Android
{
    /// <summary>
    /// The Android barcode scanner view, shown for a BarcodeScannerPageViewModel. It reads codes
    /// through the phone's camera; the stand-in phone has no camera, so it shows an empty view and
    /// reads none.
    /// </summary>
    public class BarcodeScannerPage : ContentView
    {
    }
}
