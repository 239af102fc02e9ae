using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO.Client;
using System;
using System.Linq;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Side menu page listing the app's change log, labelled by the value in one column.
    /// </summary>
    public class ChangeHistoryFunctionPageViewModel : ItemFunctionPageViewModel
    {
        private readonly string _appId;
        private readonly int _column;

        public ChangeHistoryFunctionPageViewModel(string appId, int column)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));
            _column = column;

            Title = Strings.ChangeHistory;
            LoadItems();
        }

        /// <summary>
        /// async void: errors must be caught inside because no caller can await this method.
        /// </summary>
        private async void LoadItems()
        {
            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        var changeHistoryList = await client.Apps[_appId].Lists.GetChangeLogAsync();
                        await SetItemsAsync(changeHistoryList.Select((x) => new ChangeEntryFunctionItemViewModel(x, _column)));
                    }
                }
                catch (Exception ex)
                {
                    // Only API errors are shown to the user; every error is sent to telemetry.
                    if (ex is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                    }

                    ServiceLocatorCore.TelemetryService.TrackError(ex);
                }
            }
        }
    }
}
