using NorneDex.Native.Configuration.Ioc;
using cyrolin.Core.Services;

namespace cyrolin.Core
{
    /// <summary>
    /// Static facade over the IoC container for the services of the app's views. Like
    /// ServiceLocatorCore, each property resolves on every access.
    /// </summary>
    public static class LocalServiceLocator
    {
        public static IScreenService ScreenService => IoC.Resolve<IScreenService>();

        public static IBarcodeScannerViewFactory BarcodeScannerViewFactory => IoC.Resolve<IBarcodeScannerViewFactory>();

        public static IViewFactoryService ViewFactoryService => IoC.Resolve<IViewFactoryService>();
    }
}
