/*
 * Shows a header element with a caption. Its padding depends on the device idiom. Its font size
 * follows the system font scale when the platform reports scale changes.
 */
using System.Reactive.Disposables;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Displays header elements.
    /// </summary>
    public sealed class HeaderItemViewModel : ElementWithCaptionViewModel<HeaderItemConfig, ElementDefaults>
    {
        public HeaderItemViewModel(CoreElementContext<HeaderItemConfig, ElementDefaults> context, IXlsManager xls, string caption)
            : base(context, xls, caption)
        {
            // The first thickness argument is 8 on a tablet and 5 on a phone or any other idiom.
            // The second is 0.
            this.Padding = new ElementThickness(DeviceInfo.Idiom == DeviceIdiom.Tablet ? 8 : 5, 0);

            if (ServiceLocator.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                ServiceLocator.MessagingManager.Subscribe<FontSizeScaleChangedMessage>(this, m => UpdateFontSize());
            }

            // This runs unconditionally, so the header has a font size even without scale-change
            // support.
            UpdateFontSize();
        }

        public override double? LayoutPadding => 20;
    }
}
