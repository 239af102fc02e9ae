/*
 * Detail page for one saved calculation. The constructor copies title, description, author and
 * creation date from the calculation for display. It works out IsOwner from the current account
 * and recomputes it on the main thread whenever a LoginChangedMessage arrives. LoadCommand hands
 * the calculation to the caller's callback and hides the menu. DeleteCommand asks for
 * confirmation, deletes the calculation through the API, tells listeners the list changed and
 * navigates back.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Helpers;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class LoadCalculationItemFunctionPageViewModel : FunctionPageViewModel
    {
        private readonly string _appId;
        /// <summary>
        /// The calculation shown here; it is also the object handed to the load callback and to the
        /// delete call.
        /// </summary>
        private readonly AppCalculationPublic _calculation;
        private readonly Action<AppCalculationPublic> _loadCallback;

        private readonly IAccountService _accountService;

        private string _description;
        private string _author;
        private string _date;
        private bool _isOwner;

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public string Description
        {
            get => this._description;
            set => this.SetProperty(ref this._description, value, nameof(Description));
        }

        public string Author
        {
            get => this._author;
            set => this.SetProperty(ref this._author, value, nameof(Author));
        }

        public string Date
        {
            get => this._date;
            set => this.SetProperty(ref this._date, value, nameof(Date));
        }

        public bool IsOwner
        {
            get => this._isOwner;
            set => this.SetProperty(ref this._isOwner, value, nameof(IsOwner));
        }

        public ICommand LoadCommand { get; }
        public ICommand DeleteCommand { get; }

        public LoadCalculationItemFunctionPageViewModel(string appId, AppCalculationPublic calculation, Action<AppCalculationPublic> loadCallback)
        {
            this._appId = appId ?? throw new ArgumentNullException(nameof(appId));
            this._calculation = calculation ?? throw new ArgumentNullException(nameof(calculation));
            this._loadCallback = loadCallback ?? throw new ArgumentNullException(nameof(loadCallback));

            this._accountService = ServiceLocatorCore.AccountService;

            // A missing title falls back to a placeholder string.
            this.Title = this._calculation.Title ?? Strings.NoTitlePlaceholder;
            this.Description = this._calculation.Description;
            this.Author = this._calculation.CreatorName;
            // CreatedAt is read through .Value and converted to local time before formatting.
            this.Date = FormatHelper.FormatDateFull(this._calculation.CreatedAt.Value.LocalDateTime);

            this.LoadCommand = new AsyncCommand(LoadAsync);
            this.DeleteCommand = new AsyncCommand(DeleteAsync);

            ServiceLocatorCore.MessagingManager
                .Subscribe<LoginChangedMessage>(this, m => ServiceLocatorCore.MainThreadService.RunOnMainThread(() => this.UpdateIsOwner()));
            this.UpdateIsOwner();
        }

        private async Task DeleteAsync()
        {
            var deleteDialogResult = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.CalculationDelete, Strings.CalculationDeleteMessage, Strings.Yes, Strings.No);
            // Any result other than Positive cancels the delete before any activity or network
            // work starts.
            if (deleteDialogResult != MessageDialogResult.Positive) { return; }

            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        await client.Apps[this._appId].Calculations.DeleteAsync(this._calculation);
                        // The message makes every subscribed list page, such as the calculation
                        // list, reload before this page navigates back.
                        ServiceLocatorCore.MessagingManager.Send(new CalculationsChangedMessage());
                        ServiceLocator.NavigationService.FunctionMenuNavigateBack();
                    }
                }
                catch (Exception e)
                {
                    // Any failure, API or not, is shown to the user and nothing is logged. The
                    // page stays open because navigation happens only after a successful delete.
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Model.ErrorMessageHandler.GetErrorMessage(e));
                }
            }
        }

        private async Task LoadAsync()
        {
            try
            {
                // The callback runs before the menu hides, so an exception from it leaves the menu
                // open and shows the error instead.
                this._loadCallback(this._calculation);
                ServiceLocator.NavigationService.HideMenu(false);
            }
            catch (Exception e)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Model.ErrorMessageHandler.GetErrorMessage(e));
            }
        }

        private async void UpdateIsOwner()
        {
            var account = await this._accountService.GetCurrentAccountAsync();
            // With no current account the right side is null, so IsOwner is true only if CreatorId
            // is also null.
            this.IsOwner = this._calculation.CreatorId == account?.Id.ToString();
        }
    }
}
