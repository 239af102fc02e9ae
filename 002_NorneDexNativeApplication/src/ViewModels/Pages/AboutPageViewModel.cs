/*
 * Backs the About page: a fixed title, a platform flag, a formatted version string and three
 * commands that open web pages in the system browser. The privacy and terms commands pick the page
 * language each time they run, not when they are built.
 */
using System.Globalization;
using System.Windows.Input;
using Xamarin.Essentials;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Application.Command;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class AboutPageViewModel : PageViewModel
    {
        /// <summary>
        /// True only when the device info service reports exactly "iOS"; evaluated once when the
        /// view model is created.
        /// </summary>
        public bool IsIOS { get; } = ServiceLocatorCore.DeviceInfoService.Platform == "iOS";

        public string AppVersion { get; }

        public ICommand LinkCommand { get; } = new AsyncCommand(() => Browser.OpenAsync(NorneDex.Native.Domain.Resources.Strings.NorneDexWebSiteUrl));

        public ICommand OpenTermsCommand { get; }

        public ICommand OpenPrivacyCommand { get; }

        public AboutPageViewModel() : base(NorneDex.Native.Domain.Resources.Strings.About)
        {
            // The version text is formatted once here, so it shows the version telemetry reported
            // at construction.
            AppVersion = string.Format(NorneDex.Native.Domain.Resources.Strings.AppVersionX, ServiceLocatorCore.TelemetryService.AppVersionDisplay);

            OpenPrivacyCommand = new AsyncCommand(() =>
            {
                // Checked on each run: a German UI language opens the German page, and any other
                // language, such as "fr", opens the English one.
                if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de")
                {
                    return Browser.OpenAsync("https://www.product.example/de/datenschutzerklaerung/");
                }
                else
                {
                    return Browser.OpenAsync("https://www.product.example/en/data-protection-statement/");
                }
            });

            OpenTermsCommand = new AsyncCommand(() =>
            {
                if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de")
                {
                    return Browser.OpenAsync("https://www.product.example/de/agb/");
                }
                else
                {
                    return Browser.OpenAsync("https://www.product.example/en/terms-of-service/");
                }
            });
        }
    }
}
