/*
 * Lists the saved calculations of one app as menu items. Loading runs at construction and again on
 * each CalculationsChangedMessage. It fetches the calculations through a fresh API client and
 * turns each into a CalculationFunctionItemViewModel carrying the load callback handed in by the
 * caller.
 */
using System;
using System.Linq;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class LoadCalculationFunctionPageViewModel : ItemFunctionPageViewModel
    {
        private readonly string _appId;
        private readonly Action<AppCalculationPublic> _loadCallback;

        public LoadCalculationFunctionPageViewModel(string appId, Action<AppCalculationPublic> onLoadCompletedAction)
        {
            this._appId = appId ?? throw new ArgumentNullException(nameof(appId));
            this._loadCallback = onLoadCompletedAction ?? throw new ArgumentNullException(nameof(onLoadCompletedAction));

            this.Title = Strings.LoadCalculation;

            // Reloading on this message keeps the list current after a calculation is deleted
            // elsewhere, for example from the item page.
            ServiceLocatorCore.MessagingManager
                .Subscribe<CalculationsChangedMessage>(this, m => this.LoadItems());

            this.LoadItems();
        }

        private async void LoadItems()
        {
            // The activity scope spans the whole fetch, including the error dialog.
            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        var calculations = await client.Apps[this._appId].Calculations.GetAsync();
                        await this.SetItemsAsync(calculations.Select(x => new CalculationFunctionItemViewModel(this._appId, x, this._loadCallback)));
                    }
                }
                catch (Exception e)
                {
                    // Only API errors reach the user as a dialog; every failure is logged at error
                    // level.
                    if (e is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Model.ErrorMessageHandler.GetErrorMessage(e));
                    }

                    ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, null, e);
                }
            }
        }
    }
}
