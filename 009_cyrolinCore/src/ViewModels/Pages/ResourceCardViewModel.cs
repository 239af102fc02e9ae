/*
 * Presents an app or hub resource as a card that opens it when tapped and offers a function menu
 * for update, sharing, favorites and deletion. A subscription to resource cache changes reloads
 * the card's data whenever an entry with the same id changes, so the card follows updates made
 * elsewhere. The card's display data comes from the base class Init, which is called again after
 * each reload.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Util;
using NorneDex.Native.Application.Util;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DTO;

namespace cyrolin.Core.ViewModels.Pages
{
    /// <summary>
    /// Both fields are replaced by Reload, so each handler reads the current resource and type at
    /// the moment it runs, not at construction.
    /// </summary>
    public class ResourceCardViewModel : CardViewModel
    {
        private ResourcePublic _resource;
        private ResourceType _type;

        public ResourceCardViewModel(ResourcePublic resource, ResourceType type)
        {
            _resource = resource ?? throw new ArgumentNullException(nameof(resource));
            _type = type;
            IsMenuVisible = true;

            // The subscription is registered with this instance as the subscriber, and stays
            // active for as long as the messaging manager holds it.
            ServiceLocatorCore.MessagingManager.Subscribe<ResourceCacheChangedMessage>(this, m =>
            {
                // Batches that do not contain this resource's id are ignored; a single matching
                // entry triggers one reload.
                if (!m.ChangedEntries.Any(x => x.Dto.Id == _resource.Id))
                {
                    return;
                }

                Reload();
            });

            Init();
        }

        private void Init()
        {
            // The flag passed to the base class is true only for hubs; every other type is shown
            // as an app card.
            Init(_resource.Id, _resource.Version, _resource.Name, _resource.Description, _resource.TeamName, _type == ResourceType.Hub, _resource.CardDefinitions);
        }

        /// <summary>
        /// Fetches the cached entry and re-initializes the card from it. A missing entry leaves the
        /// card unchanged, and any error is only logged because nothing awaits this method.
        /// </summary>
        private async void Reload()
        {
            try
            {
                var item = await ServiceLocatorCore.ResourceCacheService.GetCachedAsync(_resource.Id);

                if (item == null)
                {
                    return;
                }

                _resource = item.Dto;
                _type = item.Type;

                Init();
            }
            catch(Exception ex)
            {
                 ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, exception: ex);
            }
        }

        /// <summary>
        /// Opening runs under the shared download tracker, so other views watching that tracker see
        /// the activity.
        /// </summary>
        protected override async Task OnTappedAsync()
        {
            using (ServiceLocatorCore.ActivityTrackerManager.DownloadResource.TrackActivity())
            {
                try
                {
                    // Only apps and hubs are opened; any other type makes the tap do nothing.
                    switch (_type)
                    {
                        case ResourceType.App:
                            await ServiceLocatorCore.InstallationService.OpenAppAsync(_resource.Id);
                            break;
                        case ResourceType.Hub:
                            await ServiceLocatorCore.InstallationService.OpenHubAsync(_resource.Id);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, exception: ex);
                }
            }
        }

        /// <summary>
        /// Builds the menu in this order: title and date, update command, optional share button,
        /// favorite toggle, type-specific delete, then whatever the base class adds.
        /// </summary>
        protected override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            page.Title = _resource.Name;
            // The date shown is UpdatedAt, falling back to CreatedAt, formatted with the current
            // culture's short date pattern; if both are null, a null value is passed to the format
            // string.
            page.LastUpdateInfo = string.Format(Strings.DynamicDashboardLastUpdated, (_resource.UpdatedAt ?? _resource.CreatedAt)?.LocalDateTime.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern));
            page.CheckUpdateCommand = new AsyncCommand(async () =>
            {
                using (ServiceLocatorCore.ActivityTrackerManager.DownloadResource.TrackActivity())
                {
                    try
                    {
                        // The menu is hidden before the update starts; update failures are only
                        // logged, with no dialog.
                        ServiceLocator.NavigationService.HideMenu();
                        // Every type that is not App uses the hub installer here, unlike
                        // OnTappedAsync, which ignores other types.
                        if (_type == ResourceType.App)
                        {
                            await ServiceLocatorCore.InstallationService.GetAppInstaller(_resource.Id).UpdateAsync();
                        }
                        else
                        {
                            await ServiceLocatorCore.InstallationService.GetHubInstaller(_resource.Id).UpdateAsync();
                        }                        
                    }
                    catch (Exception ex)
                    {
                        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, exception: ex);
                    }
                }
            });

            if (await ServiceLocator.ResourceSharingService.CanShareResourceAsync(_resource))
            {
                page.Items.Add(ServiceLocator.ResourceSharingService.CreateShareMenuButton(_resource, _type));
            }

            // The favorite state is read once while the menu is built, so the item offers the
            // opposite action to the state at that moment.
            if (await ServiceLocatorCore.ProfileManager.IsFavoriteAsync(_resource.Id))
            {
                page.Items.Add(new DefaultFunctionActionViewModel(Strings.RemoveFromFavorites, "\uE61D", ElementColor.FromHex("#FFD118"), () =>
                {
                    // The returned task is not awaited, so the menu action returns before removal
                    // finishes and any failure is not seen here.
                    ServiceLocatorCore.ProfileManager.RemoveFavoriteAsync(ReferenceUtil.CreateResourceReference(_resource.Id, _type));
                }));
            }
            else
            {
                page.Items.Add(new DefaultFunctionActionViewModel(Strings.AddToFavorites, "\uE61B", ElementColor.FromHex("#FFD118"), () =>
                {
                    ServiceLocatorCore.ProfileManager.AddFavoriteAsync(ReferenceUtil.CreateResourceReference(_resource.Id, _type));
                }));
            }

            switch (_type)
            {
                case ResourceType.App:
                    page.Items.Add(new DefaultFunctionActionViewModel(Strings.DeleteApp, "\uE63A", ElementColor.FromHex("#FF937B"), async () =>
                    {
                        // Deletion goes ahead only when the user picks Yes, the first dialog
                        // button.
                        if(await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.DeleteApp, string.Format(Strings.DeleteAppXConfirmation, _resource.Name), Strings.Yes, Strings.No)
                            != MessageDialogResult.Button1)
                        {
                            return;
                        }

                        await ServiceLocatorCore.InstallationService.GetAppInstaller(_resource.Id).DeleteAsync();
                    }));
                    break;
                case ResourceType.Hub:
                    page.Items.Add(new DefaultFunctionActionViewModel(Strings.DeleteHub, "\uE63A", ElementColor.FromHex("#FF937B"), async () =>
                    {
                        if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.DeleteHub, string.Format(Strings.DeleteHubXConfirmation, _resource.Name), Strings.Yes, Strings.No)
                            != MessageDialogResult.Button1)
                        {
                            return;
                        }

                        await ServiceLocatorCore.InstallationService.GetHubInstaller(_resource.Id).DeleteAsync();
                    }));
                    break;
            }

            // Base items are added after the resource-specific ones.
            await base.PrepareFunctionMenuAsync(page);
        }
    }
}
