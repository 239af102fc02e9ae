using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;
using NorneDex.Shared.Util.DeepLinks;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Handles the links the app is opened with: app and hub links open their app or hub, and the callback of a
    /// browser sign-in completes the waiting sign-in. Each handled link completes the app's deep
    /// link completion source with whether the link was processed, which start-up waits on.
    /// </summary>
    class DeepLinkManager : IDeepLinkManager
    {
        public TaskCompletionSource<Uri> OAuthTcs { get; set; }

        public bool IsDeepLink(Uri uri)
        {
            return uri != null && (AppDeepLink.TryParse(uri, out _) || IsOAuthCallback(uri));
        }

        public bool IsDeepLink(string uri)
        {
            return Uri.TryCreate(uri, UriKind.Absolute, out var parsed) && IsDeepLink(parsed);
        }

        public async Task ProcessDeepLinkAsync(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out var parsed))
            {
                // The action of a pushed invitation notification is the invitation's id, as a tapped one's is.
                App.DeepLinkCompletionSource.TrySetResult(await ServiceLocatorCore.PendingInvitationService.ShowInvitationAsync(uri));
                return;
            }

            await ProcessDeepLinkAsync(parsed);
        }

        public async Task ProcessDeepLinkAsync(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var isProcessed = false;
            try
            {
                // A sign-in waiting for its callback takes the link first.
                var oAuthTcs = OAuthTcs;
                if (oAuthTcs != null && IsOAuthCallback(uri))
                {
                    OAuthTcs = null;
                    isProcessed = oAuthTcs.TrySetResult(ServiceLocatorCore.AuthenticationManager.ResolveHttpUri(uri));
                }
                else if (AppDeepLink.TryParse(uri, out var appDeepLink))
                {
                    await OpenAsync(appDeepLink);
                    isProcessed = true;
                }
                else
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, "Unknown deep link: " + uri);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ProcessDeepLinkAsync), ex);
            }
            finally
            {
                App.DeepLinkCompletionSource.TrySetResult(isProcessed);
            }
        }

        /// <summary>
        /// A spreadsheet becomes a new app, any other file is installed as an app package; the app
        /// is opened afterwards.
        /// </summary>
        public async Task ProcessFileActivationAsync(IFile file)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            var isProcessed = false;
            try
            {
                var extension = Path.GetExtension(file.Name)?.ToLowerInvariant();
                var app = extension == ".xlsx" || extension == ".xls" || extension == ".xlsm"
                    ? await ServiceLocatorCore.InstallationService.InstallAppFileAsync(file)
                    : await ServiceLocatorCore.InstallationService.InstallAppPackageAsync(file);
                await ServiceLocatorCore.InstallationService.OpenAppAsync(app.Id);
                isProcessed = true;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ProcessFileActivationAsync), ex);
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
            }
            finally
            {
                App.DeepLinkCompletionSource.TrySetResult(isProcessed);
            }
        }

        /// <summary>
        /// The sign-in callback of the app, in its own scheme or its web form, or, while a sign-in
        /// waits, a link of a sign-in provider's own scheme, which the platform hands over only as
        /// a sign-in callback.
        /// </summary>
        private bool IsOAuthCallback(Uri uri)
        {
            var authenticationManager = ServiceLocatorCore.AuthenticationManager;
            if (authenticationManager.MatchesCallbackUri(uri, authenticationManager.DefaultCallbackUri))
            {
                return true;
            }

            return OAuthTcs != null && uri.Scheme != AppDeepLink.Scheme && !uri.CanBeOpenedInBrowser();
        }

        /// <summary>
        /// Opens the hub or the app a link names; an app's web address may name a hub, which the resource's own type
        /// tells. An invitation to it that waits for the user is shown first. The user sees why it failed, as a card
        /// shows it.
        /// </summary>
        private static async Task OpenAsync(AppDeepLink deepLink)
        {
            try
            {
                if (await ServiceLocatorCore.PendingInvitationService.ShowPendingInvitationAsync(deepLink.AppId))
                {
                    return;
                }

                if (deepLink.IsHub || (await ServiceLocatorCore.ResourceCacheService.DownloadAsync(new[] { deepLink.AppId }, ResourceCacheDownloadMode.DownloadMissing)).Any(x => x.Type == ResourceType.Hub))
                {
                    await ServiceLocatorCore.InstallationService.OpenHubAsync(deepLink.AppId);
                }
                else
                {
                    await ServiceLocatorCore.InstallationService.OpenAppAsync(deepLink.AppId);
                }
            }
            catch (Exception ex)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                throw;
            }
        }
    }
}
