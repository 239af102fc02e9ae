/*
 * Runs the sign-in and sign-up page. The constructor decides which login options are visible from
 * the managed configuration's provider list, a build flag and the mode, wires every login button
 * to LoginAsync and may prefill managed credentials. LoginAsync runs the chosen account call, then
 * finishes the page and passes the account to CompletionHandler, or pops to the root when no
 * handler is set. Leaving with back or close calls CompletionHandler with null, so a caller
 * waiting on it also learns when no account resulted.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Native.Domain.Activity;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DTO;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class LoginPageViewModel : PageViewModel
    {
        private readonly IAccountService _accountService;

        private string _firstName;
        private string _lastName;
        private string _companyName;

        private string _email;
        private string _password;
        private bool _acceptPrivacyPolicy;
        private bool _acceptNewsletter;

        /// <summary>
        /// Shared by LoginAsync and ResetPasswordAsync; while either runs, new calls to both return
        /// at once.
        /// </summary>
        public ActivityTracker Activity { get; } = NorneDex.Native.Domain.ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public LoginMode Mode { get; }

        public string FirstName
        {
            get => _firstName;
            set => this.SetProperty(ref _firstName, value);
        }

        public string LastName
        {
            get => _lastName;
            set => this.SetProperty(ref _lastName, value);
        }

        public string CompanyName
        {
            get => _companyName;
            set => this.SetProperty(ref _companyName, value);
        }
        public string Email
        {
            get => _email;
            set => this.SetProperty(ref _email, value);
        }

        public string Password
        {
            get => _password;
            set => this.SetProperty(ref _password, value);
        }

        public bool AcceptPrivacyPolicy
        {
            get => _acceptPrivacyPolicy;
            set => this.SetProperty(ref _acceptPrivacyPolicy, value);
        }

        public bool AcceptNewsletter
        {
            get => _acceptNewsletter;
            set => this.SetProperty(ref _acceptNewsletter, value);
        }

        public ICommand LoginCommand { get; }

        public ICommand CreateAccountCommand { get; }

        public ICommand ResetPasswordCommand { get; }

        public ICommand LoginWithMicrosoftCommand { get; }

        public bool ShowLogin { get; } = true;

        public bool ShowCreateAccount { get; } = true;

        public bool ShowMicrosoftLogin { get; } = true;
        public ICommand LoginWithGoogleCommand { get; }

        public bool ShowGoogleLogin { get; } = true;

        public ICommand LoginWithAppleCommand { get; }

        /// <summary>
        /// Default for when no provider list is configured: shown only on iOS 13 or later; the
        /// constructor may overwrite it.
        /// </summary>
        public bool ShowAppleLogin { get; } = Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.iOS && Xamarin.Essentials.DeviceInfo.Version.Major >= 13;

        public ICommand EnterpriseLoginCommand { get; }

        public bool ShowEnterpriseLogin { get; } = true;

        /// <summary>
        /// Receives the account after a successful login, or null when the page is left by back or
        /// close; when it is not set, a successful login pops to the root instead.
        /// </summary>
        public Action<Account> CompletionHandler { get; set; }

        public ICommand ShowPrivacyPolicyCommand { get; }

        public LoginPageViewModel(LoginMode mode = LoginMode.Default) : base()
        {
            Mode = mode;

            _accountService = NorneDex.Native.Domain.ServiceLocatorCore.AccountService;

            var authenticationProviders = NorneDex.Native.Domain.ServiceLocatorCore.ManagedAppConfigService.AuthenticationProviders;

            // With this build flag the configured list is replaced, so only the enterprise option
            // stays visible and every other flag becomes false.
            if (NorneDex.Native.Domain.ServiceLocatorCore.EnvironmentService.BuildFlags.Contains("FLAG_ENTERPRISE_LOGIN_ONLY"))
            {
                authenticationProviders = new System.Collections.Generic.List<string>() { "Enterprise" };
            }
            /// Determine if the basic login is possible
            if (authenticationProviders != null && authenticationProviders.Any())
            {

                // Provider names match case-insensitively, so "NORNEDEX" and "nornedex" both enable
                // password login.
                bool IsAuthenticationProviderEnabled(string s) => authenticationProviders.Contains(s, StringComparer.OrdinalIgnoreCase);

                // Example: a list of "Google" and "enterprise" shows only the Google and
                // enterprise buttons, because matching ignores case and both password login and
                // account creation need "nornedex".
                ShowLogin = IsAuthenticationProviderEnabled("nornedex");
                ShowCreateAccount = IsAuthenticationProviderEnabled("nornedex");
                ShowMicrosoftLogin = IsAuthenticationProviderEnabled("Microsoft");
                ShowGoogleLogin = IsAuthenticationProviderEnabled("Google");
                // Even when configured, this option stays hidden outside iOS 13 or later.
                ShowAppleLogin = IsAuthenticationProviderEnabled("Apple") && DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Version.Major >= 13;
                ShowEnterpriseLogin = IsAuthenticationProviderEnabled("Enterprise");
            }


            // Applied after the provider check, so re-authentication never offers account
            // creation, whatever the configuration says.
            if (Mode == LoginMode.ReAuthenticate)
            {
                ShowCreateAccount = false;
            }
            // Without a provider, a login uses the email and password fields; each external button
            // passes its provider, and the enterprise button maps to AzureB2C.
            LoginCommand = new AsyncCommand(() => LoginAsync(LoginType.Login, null));
            CreateAccountCommand = new AsyncCommand(() => LoginAsync(LoginType.SignUp, null));
            ResetPasswordCommand = new AsyncCommand(ResetPasswordAsync);
            LoginWithMicrosoftCommand = new AsyncCommand(() => LoginAsync(LoginType.Login, LoginProvider.Microsoft));
            LoginWithGoogleCommand = new AsyncCommand(() => LoginAsync(LoginType.Login, LoginProvider.Google));
            LoginWithAppleCommand = new AsyncCommand(() => LoginAsync(LoginType.Login, LoginProvider.Apple));
            EnterpriseLoginCommand = new AsyncCommand(() => LoginAsync(LoginType.Login, LoginProvider.AzureB2C));
            ShowPrivacyPolicyCommand = new AsyncCommand(() =>
            {
                if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de")
                {
                    return Browser.OpenAsync("https://www.product.example/de/datenschutzerklaerung/");
                }
                else
                {
                    return Browser.OpenAsync("https://www.product.example/en/data-protection-statement/");
                }
            });

            // Managed credentials fill the fields in every mode; they are only submitted
            // automatically in AutoLogin mode.
            if (NorneDex.Native.Domain.ServiceLocatorCore.ManagedAppConfigService.HasCredentials)
            {
                Email = NorneDex.Native.Domain.ServiceLocatorCore.ManagedAppConfigService.Username;
                Password = NorneDex.Native.Domain.ServiceLocatorCore.ManagedAppConfigService.Password;

                if (Mode == LoginMode.AutoLogin)
                {
                    // Executes from the constructor, which relies on LoginCommand having been
                    // assigned above.
                    LoginCommand?.TryExecute();
                }
            }
        }

        private async Task<Account> OnCreateAccountRequestAsync()
        {
            // The request is built from the current field values before the privacy check;
            // AcceptNewsletter is sent with it as chosen.
            var signUpRequest = new RegularSignUpRequest(new FirstName(FirstName), new LastName(LastName), new CompanyName(CompanyName), new Email(Email), new Password(Password), AcceptNewsletter);

            if (!AcceptPrivacyPolicy)
            {
                await NorneDex.Native.Domain.ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Domain.Resources.Strings.Error, Domain.Resources.Strings.RegistrationAcceptPrivacyPolicyRequired);
                // Returning null makes LoginAsync stop quietly, so the page stays open with the
                // entered values.
                return null;
            }

            // The attempt is counted only once the privacy policy is accepted, and AccountCreated
            // only when the service returns an account.
            NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new AccountCreateAttempt("regular"));

            var account = await _accountService.SignUpAsync(signUpRequest);

            if (account != null)
            {
                NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new AccountCreated("regular"));
            }

            return account;
        }

        private async Task LoginAsync(LoginType type, LoginProvider? provider)
        {
            // Drops the call while a login or password reset is already running, such as on a
            // second tap.
            if (Activity.IsActive())
            {
                return;
            }

            using (Activity.TrackActivity())
            {
                // The switch below picks the call: sign-up ignores any provider, a login with a
                // provider uses that provider's flow, and anything else signs in with the email
                // and password fields.
                try
                {
                    // Already be on the main thread to show the login dialog which for some reason must be done on the main thread.
                    var account = await NorneDex.Native.Domain.ServiceLocatorCore.MainThreadService.RunOnMainThread(() => type switch
                    {
                        LoginType.SignUp => OnCreateAccountRequestAsync(),
                        LoginType.Login when provider != null => _accountService.SignInAsync(provider.Value),
                        _ => _accountService.SignInAsync(new SignInRequest(new Email(Email), new Password(Password)))
                    });

                    // A null account, for example from an unaccepted privacy policy on sign-up,
                    // ends the call with no telemetry and no navigation.
                    if (account == null)
                    {
                        return;
                    }

                    NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new LoginSuccessful(type, provider));

                    // The page is finished first, then the handler or a pop to the root decides
                    // where the user goes next.
                    ServiceLocator.NavigationService.ContentFinish(this);

                    if (CompletionHandler != null)
                    {
                        CompletionHandler(account);
                    }
                    else
                    {
                        ServiceLocator.NavigationService.ContentPopToRoot();
                    }
                }
                catch (OperationCanceledException)
                {
                    // The user canceled the flow.
                    NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new LoginCanceled(type, provider));
                }
                catch (Exception e)
                {
                    // Any other failure records the exception message and shows it; cancellations
                    // are caught separately above and show no dialog.
                    NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new LoginFailed(type, provider) { Exception = e.Message });

                    await NorneDex.Native.Domain.ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                        Domain.Resources.Strings.Error,
                        ErrorMessageHandler.GetErrorMessage(e));
                }
            }
        }

        private async Task ResetPasswordAsync()
        {
            if (Activity.IsActive())
            {
                return;
            }

            using (Activity.TrackActivity())
            {
                try
                {
                    // Uses only the email field; the other fields are ignored.
                    await _accountService.ResetPasswordAsync(new Email(Email));

                    // The confirmation appears only when the reset call returns without throwing.
                    await NorneDex.Native.Domain.ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                        Domain.Resources.Strings.Info,
                        Domain.Resources.Strings.ResetPasswordCompleted);
                }
                catch (Exception e)
                {
                    await NorneDex.Native.Domain.ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                        Domain.Resources.Strings.Error,
                        ErrorMessageHandler.GetErrorMessage(e));
                }
            }
        }

        protected override Task OnBackAsync()
        {
            base.OnBackAsync();

            // Null tells a waiting caller that the user left without signing in.
            CompletionHandler?.Invoke(null);
            return Task.CompletedTask;
        }

        protected override Task OnCloseAsync()
        {
            base.OnCloseAsync();

            // Closing reports the same null result as going back.
            CompletionHandler?.Invoke(null);
            return Task.CompletedTask;
        }
    }
}
