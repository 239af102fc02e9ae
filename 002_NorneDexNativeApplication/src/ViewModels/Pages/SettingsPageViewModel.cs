/*
 * Defines the settings page model, two immutable item types for its language and environment
 * pickers, and SettingsValue, which binds one stored setting to a bindable property.
 * SettingsPageViewModel fills its lists and current selections in the constructor. It keeps login
 * and team info current through LoginChangedMessage and TeamsChangedMessage subscriptions that run
 * on the main thread. It exposes commands for login or logout, token invalidation, e-mailing logs,
 * resetting prompts and deleting the account. The environment selection and the API and login URL
 * values update each other in both directions. The _suppressPropertyChanged list stops the loop by
 * marking a property that code, not the user, is currently setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Configuration;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.Messaging;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DTO.Client;
using NorneDex.Native.Application.Messages;
using NorneDex.Shared.Util;
using Xamarin.Essentials;
using MessageDialog = NorneDex.Native.Domain.MessageDialog;

namespace NorneDex.Native.Application.ViewModels.Pages {

    using System.Globalization;

    // Simple class, immutable.
    public class SettingsEnvironment {
        public string DisplayText { get; }
        public string ApiUrl { get; }
        public string LoginUrl { get; }
        /// <summary>
        /// When this entry is selected, the URL values are left untouched; it is also the fallback
        /// RefreshSelectedEnvironment picks when no entry matches.
        /// </summary>
        public bool IsCustom { get; }

        public SettingsEnvironment(string displayText, string apiUrl, string loginUrl, bool isCustom = false) {
            this.DisplayText = displayText;
            this.ApiUrl = apiUrl;
            this.LoginUrl = loginUrl;
            this.IsCustom = isCustom;
        }
    }

    // Simple class, immutable.
    public class SettingsLanguageItem {
        public CultureInfo Culture { get; }
        public string DisplayText { get; }

        public SettingsLanguageItem(CultureInfo culture, string displayText) {
            this.Culture = culture;
            this.DisplayText = displayText;
        }

        /// <summary>
        /// Equality depends only on the culture, and DisplayText is ignored; two items whose
        /// culture is null are equal.
        /// </summary>
        public override bool Equals(object obj) {
            if(!(obj is SettingsLanguageItem item)) {
                return false;
            }
            return object.Equals(item.Culture, this.Culture);
        }

        /// <summary>
        /// Consistent with Equals: a null culture hashes to 0.
        /// </summary>
        public override int GetHashCode() => this.Culture?.GetHashCode() ?? 0;
    }
}

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class SettingsPageViewModel : PageViewModel
    {
        private bool _isAltenorUser;
        private string _currentAccount;
        private string _loginCaption;
        private TeamViewModel[] _teams;
        private bool _isDeleteAccountAvailable;
        private IReadOnlyList<SettingsLanguageItem> _languages;
        private SettingsLanguageItem _selectedLanguage;
        private IReadOnlyList<SettingsEnvironment> _environments;
        private SettingsEnvironment _selectedEnvironment;

        /// <summary>
        /// The null entry becomes the item with no culture. It is shown as Strings.LanguageDefault
        /// and saved as a null AppLanguage.
        /// </summary>
        private readonly CultureInfo[] _supportedLanguages =
        {
            null, // default
            new CultureInfo("en"),
            new CultureInfo("de")
        };

        public SettingsPageViewModel() : base(Strings.Settings, null)
        {
            _accountService = ServiceLocatorCore.AccountService;

            // Suppression stops the initial selection from writing AppLanguage back and from
            // showing the language-changed dialog.
            _suppressPropertyChanged.Add(nameof(SelectedLanguage));

            Languages = _supportedLanguages.Select(x => new SettingsLanguageItem(x, x?.NativeName ?? Strings.LanguageDefault)).ToList();
            // Matches by culture name. For example, AppLanguage "de" selects the German item. A
            // null AppLanguage selects the first item, because null?.Name is null.
            SelectedLanguage = Languages.FirstOrDefault(x => x.Culture?.Name == ServiceLocatorCore.SettingsService.AppLanguage);

            _suppressPropertyChanged.Remove(nameof(SelectedLanguage));

            // Default and Custom both have null URLs. FirstOrDefault reaches Default first, so two
            // empty URL settings select Default, and Custom is reached only through the IsCustom
            // fallback.
            Environments = new List<SettingsEnvironment>()
            {
                new SettingsEnvironment("Default", default, default, false),
                new SettingsEnvironment("Production", "https://api.service.example", "https://login.service.example", false),
                new SettingsEnvironment("Staging", "https://api-staging.service.example", "https://login-staging.service.example",false),
                new SettingsEnvironment("Dev", "https://api-dev.service.example", "https://login-dev.service.example", false),
                new SettingsEnvironment("Ngrok", "https://api-ngrok.service.example", "https://login-ngrok.service.example", false),
                new SettingsEnvironment("Localhost", "https://localhost:5000", "https://localhost:5050", false),
                new SettingsEnvironment("Custom", default, default, true)
            };

            Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.LeaveTeam);

            // These handlers fire only for changes after construction, because SettingsValue
            // raises no event while loading its initial value.
            ApiUrl.ValueChanged += (s, e) => RefreshSelectedEnvironment();
            LoginUrl.ValueChanged += (s, e) => RefreshSelectedEnvironment();

            LoginCommand = new AsyncCommand(LoginAsync);
            InvalidateRefreshTokenCommand = new AsyncCommand(InalidateRefreshTokenAsync);
            EmailLogFilesCommand = new AsyncCommand(EmailLogsFilesAsync);
            ResetPromptsCommand = new AsyncCommand(ResetPromptsAsync);

            DeleteAccountCommand = new AsyncCommand(DeleteCurrentAccountAsync);

            // Handlers are marshalled to the main thread, since the bound properties they set are
            // changed there.
            ServiceLocatorCore.MessagingManager.Subscribe<LoginChangedMessage>(
                this, m => ServiceLocatorCore.MainThreadService.RunOnMainThread(
                ReloadLoginInfo
                ));

            ServiceLocatorCore.MessagingManager.Subscribe<TeamsChangedMessage>(this, m =>
                ServiceLocatorCore.MainThreadService.RunOnMainThread(
                ReloadTeams
                ));

            ReloadLoginInfo();
            ReloadTeams();
            // This runs last because it needs Environments and both URL values to be in place.
            RefreshSelectedEnvironment();
        }

        /// <summary>
        /// One command either logs in or logs out, matching the caption set in ReloadLoginInfo.
        /// </summary>
        private async Task LoginAsync()
        {
            // it is not meaningful to try refreshing the token in here, because when the user is given a chance to logout, then it must mean that the attempt to refresh their token has already failed
            Account currentAccount = await _accountService.GetCurrentAccountAsync();

            if (currentAccount == null)
            {
                ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.Default));
                return;
            }

            await this._accountService.LogOutAsync();
        }

        private static async Task ResetPromptsAsync()
        {
            if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.SettingsResetPrompts,
                    Strings.SettingsResetPromptsConfirmation, Strings.Yes, Strings.No) != MessageDialog.MessageDialogResult.OK)
                return;

            // The work runs off the calling thread. Exceptions are caught inside it, so resources
            // handled before a failure keep their reset values and the rest stay as they were.
            await Task.Run(async () =>
            {
                try
                {
                    var sp = Stopwatch.StartNew();
                    var apps = await ServiceLocatorCore.InstallationService.GetInstalledAppsAsync();
                    var hubs = await ServiceLocatorCore.InstallationService.GetInstalledHubsAsync();
                    // Apps and hubs are merged into one ResourcePublic list so a single loop
                    // resets them and a single count goes to telemetry.
                    var resources = apps.Concat<NorneDex.Shared.DTO.ResourcePublic>(hubs).ToList();
                    foreach (var resource in resources)
                    {
                        var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(resource.Id);
                        settings.ShowListWhenFiltering = null;
                        settings.LoadLastUsedValues = null;
                        settings.SaveValuesPromptShown = false;
                        await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(resource.Id, settings);
                    }

                    sp.Stop();
                    ServiceLocatorCore.TelemetryService.TrackEvent(new ResetPrompts
                        { Entries = resources.Count, DurationMs = sp.ElapsedMilliseconds });
                }
                catch (Exception e)
                {
                    ServiceLocatorCore.TelemetryService.TrackEvent("ResetPrompts_Error", e);
                }
            });
        }

        /// <summary>
        /// Does nothing without a current account; SaveAsync stores the invalidated token state.
        /// </summary>
        private async Task InalidateRefreshTokenAsync()
        {
            Account account = await _accountService.GetCurrentAccountAsync();
            if (account != null)
            {
                account.Security.InvalidateRefreshToken();
                await account.SaveAsync();
            }
        }

        private async Task EmailLogsFilesAsync()
        {
            IFile archivedLogs = null;
            Account account = await Account.CreateFromCacheAsync();
            IFolder exportsFolder = await ServiceLocatorCore.FileSystemService.GetExportFolderAsync();
            // Any existing archive is deleted first, because ZipFile.CreateFromDirectory throws
            // when the target file already exists.
            if (await exportsFolder.CheckExistsAsync("Logs.zip") == ExistenceCheckResult.FileExists)
                archivedLogs = await exportsFolder.GetFileAsync("Logs.zip");

            if (archivedLogs != null)
                await archivedLogs.DeleteAsync();
           
            // The whole log folder is compressed synchronously on the calling thread.
            ZipFile.CreateFromDirectory(ServiceLocatorCore.FileSystemService.LogFolder.Path, Path.Combine(exportsFolder.Path, "Logs.zip"));

            var logs = await exportsFolder.GetFileAsync("Logs.zip");

            // The recipient is the cached account's email, or null when no account is cached.
            var message = new EmailMessage((string)account?.Email, null, null, "App log files", null);
            message.Attachments.Add(logs);
            await ServiceLocatorCore.EmailService.SendMailAsync(message);
        }

        /// <summary>
        /// async void so it can serve as a main-thread callback; exceptions here are not observed
        /// by any caller.
        /// </summary>
        private async void ReloadLoginInfo()
        {
            Account currentAccount = await Account.CreateFromCacheAsync();
            // Each check is true only for an email ending in that suffix; with no account or no
            // email, the null result fails the == true test.
            var isAltenorUser1 = ((string)currentAccount?.Email)?.EndsWith("@service.example") == true;
            var isAltenorUser2 = ((string)currentAccount?.Email)?.EndsWith("@service-mail.example") == true;
            IsAltenorUser = (isAltenorUser1 || isAltenorUser2);

            CurrentAccount = currentAccount?.Email != null ? (string)currentAccount.Email : Strings.NotLoggedIn;
            LoginCaption = currentAccount != null ? Strings.Logout : Strings.Login;
            // Deletion is offered only when a cached account exists.
            IsDeleteAccountAvailable = currentAccount != null;
        }

        private async void ReloadTeams()
        {
            // The teams are wrapped in TeamViewModel instances and replace the whole array, so
            // bindings see one change.
            var teams = await ServiceLocatorCore.ProfileManager.GetTeamsAsync();
            Teams = teams.Select(x => new TeamViewModel(x)).ToArray();
        }

        private async void RefreshSelectedEnvironment()
        {
            // Returns while SelectedEnvironment is being applied, so half-written URLs cannot
            // change the selection.
            if (_suppressPropertyChanged.Contains(nameof(SelectedEnvironment)))
                return;

            // Both URLs must match exactly. For example, the Staging API URL paired with the
            // Localhost login URL matches nothing, so Custom is chosen.
            var selectedEnvironment = Environments.FirstOrDefault(x => x.ApiUrl == ApiUrl.Value && x.LoginUrl == LoginUrl.Value) ?? Environments.FirstOrDefault(x => x.IsCustom);
            if (selectedEnvironment == null)
                return;

            // Marks the change as code-driven so the SelectedEnvironment setter does not write the
            // URLs back.
            _suppressPropertyChanged.Add(nameof(SelectedEnvironment));

            SelectedEnvironment = selectedEnvironment;

            _suppressPropertyChanged.Remove(nameof(SelectedEnvironment));
        }


        private async Task DeleteCurrentAccountAsync()
        {
            // Returns at once while Activity reports work in progress, so a repeated tap cannot
            // start a second deletion.
            if (Activity.IsActive())
                return;

            var dialogResult = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.AccountDelete, Strings.AccountDeleteMessage,
                Strings.AccountDeleteConfirm, Strings.Cancel);
            if (dialogResult != MessageDialog.MessageDialogResult.OK)
                return;

            // Activity stays active until the using block ends, which includes any error dialog
            // shown on failure.
            using (Activity.TrackActivity())
            {
                try
                {
                    await _accountService.DeleteCurrentAccountAsync();
                    ServiceLocatorCore.TelemetryService.TrackEvent(new AccountDeleted());
                }
                catch (Exception e)
                {
                    ServiceLocatorCore.TelemetryService.TrackEvent(new DeleteAccountFailed { Exception = e.Message });

                    // API errors get a specific message from ErrorMessageHandler; any other
                    // exception shows the generic Strings.RequestDeclined.
                    if (e is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(e));
                        return;
                    }

                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Strings.RequestDeclined);
                }
            }
        }

        public ICommand InvalidateRefreshTokenCommand { get; }

        public ICommand EmailLogFilesCommand { get; }

        public override ICommand LoginCommand { get; }

        public ICommand ResetPromptsCommand { get; }

        public ICommand DeleteAccountCommand { get; }

        /// <summary>
        /// Read once when the view model is created.
        /// </summary>
        public string ApiUrlDefault { get; } = ServiceLocatorCore.ApiUriFactory.Create().Default;

        public string LoginUrlDefault { get; } = ServiceLocatorCore.LoginUriFactory.Create().Default;

        public bool IsAltenorUser
        {
            get => _isAltenorUser;
            set => SetProperty(ref _isAltenorUser, value);
        }

        /// <summary>
        /// Email address of the logged in user, otherwise "not logged in"
        /// </summary>
        public string CurrentAccount
        {
            get => _currentAccount;
            set => SetProperty(ref _currentAccount, value);
        }

        public string LoginCaption
        {
            get => _loginCaption;
            set => SetProperty(ref _loginCaption, value);
        }

        public TeamViewModel[] Teams
        {
            get => _teams;
            set => SetProperty(ref _teams, value);
        }

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public bool IsDeleteAccountAvailable
        {
            get => _isDeleteAccountAvailable;
            set => SetProperty(ref _isDeleteAccountAvailable, value);
        }

        /// <summary>
        /// Loads the stored URL at creation and writes each later change back to SettingsService.
        /// </summary>
        public SettingsValue<string> ApiUrl { get; } = new SettingsValue<string>(() => ServiceLocatorCore.SettingsService.ApiUrl, value => ServiceLocatorCore.SettingsService.ApiUrl = value);

        public SettingsValue<string> LoginUrl { get; } = new SettingsValue<string>(() => ServiceLocatorCore.SettingsService.LoginUrl, value => ServiceLocatorCore.SettingsService.LoginUrl = value);

        public SettingsValue<bool> AlwaysRefreshToken { get; } = new SettingsValue<bool>(() => ServiceLocatorCore.SettingsService.AlwaysRefreshToken, value => ServiceLocatorCore.SettingsService.AlwaysRefreshToken = value);

        public SettingsValue<bool> UseZumoLogin { get; } = new SettingsValue<bool>(() => ServiceLocatorCore.SettingsService.UseZumoLogin, value => ServiceLocatorCore.SettingsService.UseZumoLogin = value);

        public IReadOnlyList<SettingsLanguageItem> Languages
        {
            get => _languages;
            set => SetProperty(ref _languages, value);
        }

        public SettingsLanguageItem SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                // Nothing happens unless SetProperty reports a change.
                if (!SetProperty(ref _selectedLanguage, value))
                    return;

                if (_suppressPropertyChanged.Contains(nameof(SelectedLanguage)))
                    return;

                // Stores the culture name, or null for the default item, then tells the user about
                // the change.
                ServiceLocatorCore.SettingsService.AppLanguage = value?.Culture?.Name;

                ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, Strings.LanguageChanged);
            }
        }

        public IReadOnlyList<SettingsEnvironment> Environments
        {
            get => _environments;
            set => SetProperty(ref _environments, value);
        }

        public SettingsEnvironment SelectedEnvironment
        {
            get => _selectedEnvironment;
            set
            {
                if (!SetProperty(ref _selectedEnvironment, value))
                    return;

                if (_suppressPropertyChanged.Contains(nameof(SelectedEnvironment)))
                    return;

                // Choosing Custom or clearing the selection leaves the URLs alone so they can be
                // edited by hand.
                if (value == null || value.IsCustom)
                    return;

                // Without suppression, choosing Staging from Default would set ApiUrl first. The
                // refresh would then find no entry with the new API URL and the old null login
                // URL, and would switch the selection to Custom before LoginUrl was written.
                _suppressPropertyChanged.Add(nameof(SelectedEnvironment));
                ApiUrl.Value = value.ApiUrl;
                LoginUrl.Value = value.LoginUrl;
                _suppressPropertyChanged.Remove(nameof(SelectedEnvironment));
            }
        }

        /// <summary>
        /// Holds the names of properties whose current change comes from code; the setters and
        /// RefreshSelectedEnvironment check it to skip their side effects.
        /// </summary>
        private readonly List<string> _suppressPropertyChanged = new List<string>();
        private readonly IAccountService _accountService;
    }

    /// <summary>
    /// Wraps one stored setting. The getter is read once at creation, and each later change to
    /// Value is normalized, passed to the setter and announced through ValueChanged.
    /// </summary>
    public class SettingsValue<T> : BaseViewModel
    {
        private readonly Action<T> _set;
        /// <summary>
        /// Set only while the constructor loads the initial value.
        /// </summary>
        private readonly bool _isLoading;

        private T _value;

        public SettingsValue(Func<T> get, Action<T> set)
        {
            if (get == null)
                throw new ArgumentNullException(nameof(get));
            if (set == null)
                throw new ArgumentNullException(nameof(set));

            _set = set;

            // The initial read goes through the Value setter for normalization, but it neither
            // calls _set nor raises ValueChanged.
            _isLoading = true;
            Value = get();
            _isLoading = false;
        }

        public T Value
        {
            get => _value;
            set
            {
                // Normalizing before the comparison means swapping null for whitespace counts as
                // no change and raises no event.
                value = NormalizeValue(value);

                if (SetProperty(ref _value, value))
                    ValueChangedInternal();
            }
        }

        public event EventHandler ValueChanged;

        private void ValueChangedInternal()
        {
            if (_isLoading)
                return;

            // The setting is stored before the event fires, so handlers that read SettingsService
            // see the new value.
            _set(Value);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Whitespace-only strings, such as "  ", become null, and so do empty strings; values of
        /// other types pass through unchanged.
        /// </summary>
        private T NormalizeValue(T value)
        {
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s))
                {
                    value = default;
                }
            }
            return value;
        }
    }
}
