using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Creates the platform's barcode scanner view.
    /// </summary>
    public interface IBarcodeScannerViewFactory
    {
        View Create();
    }
}
