/*
 * Builds the page model that saves the app's current values as a calculation on the server. The
 * constructor copies any loaded calculation into the bindable title, description and privacy
 * fields, which the view edits through SetProperty. The save command reads those fields only when
 * it runs, together with whatever the export function returns at that moment. It then sends one
 * insert or update, broadcasts the change, hands the server's result to the caller and leaves the
 * page. Login changes are followed so that IsLoginNeeded matches the current account.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// ViewModel for the save calculation page in the FunctionMenu area: it stores the app's current
    /// values on the server under a title and a description.
    /// </summary>
    public class SaveCalculationFunctionPageViewModel : FunctionPageViewModel
    {
        private readonly IAccountService _accountService;
        private readonly string _appId;
        private readonly Func<Dictionary<string, object>> _exportValuesFunc;
        private readonly Action<AppCalculationPublic> _onSaveCompletedAction;
        private readonly AppCalculationPublic _loadedCalculation;

        private string _calculationTitle;
        private string _calculationDescription;
        private bool _calculationIsPrivate;

        /// <summary>
        /// A loaded calculation fills in its title, description and privacy; saving under its name updates it when
        /// the signed-in account created it, and stores a new calculation otherwise. A blank name is saved as none.
        /// </summary>
        public SaveCalculationFunctionPageViewModel(
            string appId,
            Func<Dictionary<string, object>> exportValuesFunc,
            Action<AppCalculationPublic> onSaveCompletedAction,
            AppCalculationPublic loadedCalculation = null)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));
            _exportValuesFunc = exportValuesFunc ?? throw new ArgumentNullException(nameof(exportValuesFunc));
            _onSaveCompletedAction = onSaveCompletedAction ?? throw new ArgumentNullException(nameof(onSaveCompletedAction));
            // A null loaded calculation means a fresh save: the fields start empty and privacy is
            // off.
            _loadedCalculation = loadedCalculation;

            _accountService = ServiceLocator.AccountService;

            Title = Strings.SaveCalculation;
            CalculationTitle = loadedCalculation?.Title;
            CalculationDescription = loadedCalculation?.Description;
            CalculationIsPrivate = loadedCalculation?.IsPrivate ?? false;

            SaveCommand = new AsyncCommand(
                async () =>
                {
                    using (Activity.TrackActivity())
                    {
                        try
                        {
                            var account = await _accountService.GetCurrentAccountAsync();
                            // Example: a calculation loaded as "Q1" by its creator is updated if
                            // the title stays "Q1". Renamed to "Q2", it goes out with a null Id
                            // and is inserted as a new calculation.
                            var title = string.IsNullOrWhiteSpace(CalculationTitle) ? null : CalculationTitle;
                            var update = _loadedCalculation != null && _loadedCalculation.CreatorId == account?.Id.ToString()
                                && title == _loadedCalculation.Title;

                            var calculation = new AppCalculationPublic
                            {
                                Id = update ? _loadedCalculation.Id : null,
                                ResourceId = _appId,
                                Title = title,
                                Description = CalculationDescription,
                                IsPrivate = CalculationIsPrivate,
                            };
                            // The export function is called here, not in the constructor, so the
                            // saved data holds the values at the moment of saving.
                            calculation.SetData(_exportValuesFunc());

                            // The client is disposed only after the save, the message and the
                            // navigation have run.
                            using (var client = ServiceLocator.ApiClientFactory.Create())
                            {
                                var saved = update
                                    ? await client.Apps[_appId].Calculations.UpdateAsync(calculation)
                                    : await client.Apps[_appId].Calculations.InsertAsync(calculation);

                                // The load page and the caller learn of the calculation only after the
                                // server stored it; a failed save neither reports nor navigates back.
                                ServiceLocator.MessagingManager.Send(new CalculationsChangedMessage());
                                // The caller gets the object the server returned, not the one
                                // built above.
                                _onSaveCompletedAction(saved);
                                ServiceLocator.NavigationService.FunctionMenuNavigateBack();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the account lookup, the export, the request or
                            // the callback ends here. The page stays open with its inputs kept.
                            await ServiceLocator.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                        }
                    }
                });

            // The handler runs on the main thread because it ends by setting a bound property. The
            // page passes itself as the subscriber.
            ServiceLocator.MessagingManager.Subscribe<LoginChangedMessage>(this, m => ServiceLocator.MainThreadService.RunOnMainThread(() => UpdateLoginNeeded()));
            // The message only comes on a change, so the starting state is set once here.
            UpdateLoginNeeded();
        }

        public string CalculationTitle
        {
            get => _calculationTitle;
            set => SetProperty(ref _calculationTitle, value);
        }

        public string CalculationDescription
        {
            get => _calculationDescription;
            set => SetProperty(ref _calculationDescription, value);
        }

        public bool CalculationIsPrivate
        {
            get => _calculationIsPrivate;
            set => SetProperty(ref _calculationIsPrivate, value);
        }

        public ICommand SaveCommand { get; }

        /// <summary>
        /// Each page creates its own tracker, which counts only this page's save while it runs.
        /// </summary>
        public ActivityTracker Activity { get; } = NorneDex.Native.Domain.ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        /// <summary>
        /// Callers do not wait for this method. IsLoginNeeded keeps its old value until the account
        /// lookup finishes.
        /// </summary>
        private async void UpdateLoginNeeded()
        {
            var account = await _accountService.GetCurrentAccountAsync();
            IsLoginNeeded = account == null;
        }
    }
}
