/*
 * Covers email and password sign-in through LoginPageViewModel, Google sign-in through the browser
 * on StandInPhone, and a pending AuthenticationManager.AuthenticateAsync ended by the back key.
 * The browser tests hold the sign-in as an unawaited task and await it only after back is pressed,
 * when it must fail with OperationCanceledException or a subtype.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Resources;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    public class LoginPageTests
    {
        [Fact]
        public Task EmailAndPasswordSignInAndHandTheAccountBack() => AppHost.Current.RunAsync(async () =>
        {
            // Logging out first means the account checked is the one this flow produced.
            await ServiceLocatorCore.AccountService.LogOutAsync();
            Account signedIn = null;
            var page = new LoginPageViewModel(LoginMode.Default) { Email = AppHost.SeedUserEmail, Password = AppHost.SeedUserPassword, CompletionHandler = x => signedIn = x };

            await ((IAsyncCommand)page.LoginCommand).ExecuteAsync();

            Assert.Equal(AppHost.SeedUserEmail, signedIn.Email.Value);
            // The handed-back account is also the one the account service now holds.
            Assert.Equal(signedIn.Id, (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).Id);
        });

        [Fact]
        public Task SignInWithGoogleGoesThroughTheBrowserAndHandsTheSeededAccountBack() => AppHost.Current.RunAsync(async () =>
        {
            await ServiceLocatorCore.AccountService.LogOutAsync();
            Account signedIn = null;
            var page = new LoginPageViewModel(LoginMode.Default) { CompletionHandler = x => signedIn = x };

            await ((IAsyncCommand)page.LoginWithGoogleCommand).ExecuteAsync();

            Assert.Equal(AppHost.SeedUserEmail, signedIn.Email.Value);
            // After the await returns, no other app is left in front.
            Assert.Null(StandInPhone.OtherApp);
        });

        /// <summary>
        /// The back key with the browser in front closes the browser: the app's page stays, and the sign-in ends as
        /// when the browser is closed.
        /// </summary>
        [Fact]
        public Task BackOverTheBrowserClosesItAndEndsTheWaitingSignIn() => AppHost.Current.RunAsync(async () =>
        {
            // An app page is opened first, so the test can show it is still current after back is
            // pressed.
            var shown = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            var authentication = ServiceLocatorCore.AuthenticationManager;
            var page = new Uri(AppHost.Current.ServerUrl + "/connect/authorize?client_id=app&response_type=code&acr_values=idp:unknown&redirect_uri=" + Uri.EscapeDataString(authentication.DefaultCallbackUri.OriginalString));
            // Not awaited, so the sign-in stays pending while the browser is in front.
            var signIn = authentication.AuthenticateAsync(page, authentication.DefaultCallbackUri);

            Assert.Equal("browser", StandInPhone.OtherApp);
            StandInPhone.PressBack();

            Assert.Null(StandInPhone.OtherApp);
            Assert.Same(shown, AppHost.CurrentPage);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => signIn);
        });

        [Fact]
        public Task LeavingTheSignInPageWithBackEndsTheWaitingSignIn() => AppHost.Current.RunAsync(async () =>
        {
            var authentication = ServiceLocatorCore.AuthenticationManager;
            // With this callback, the test expects AuthenticationActivity in front rather than the
            // browser, and it waits for that activity before pressing back.
            var callback = new Uri("http://localhost");
            var page = new Uri(AppHost.Current.ServerUrl + "/connect/authorize?client_id=app&response_type=code&acr_values=idp:unknown&redirect_uri=" + Uri.EscapeDataString(callback.OriginalString));
            var signIn = authentication.AuthenticateAsync(page, callback);

            await AppHost.WaitUntilAsync(() => StandInPhone.CurrentActivity is cyrolin.Droid.Activities.AuthenticationActivity);
            StandInPhone.PressBack();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => signIn);
            Assert.IsType<cyrolin.Droid.MainActivity>(StandInPhone.CurrentActivity);
        });

        [Theory]
        [InlineData("")]
        [InlineData("wrong")]
        public Task AnEmptyOrWrongPasswordShowsTheError(string password) => AppHost.Current.RunAsync(async () =>
        {
            await ServiceLocatorCore.AccountService.LogOutAsync();
            var handed = false;
            var page = new LoginPageViewModel(LoginMode.Default) { Email = AppHost.SeedUserEmail, Password = password, CompletionHandler = x => handed = true };

            // The count is taken before the command starts, and the login is awaited only after
            // its error dialog is answered.
            var shownBefore = AppHost.DialogCount;
            var login = ((IAsyncCommand)page.LoginCommand).ExecuteAsync();
            var dialog = await AppHost.AnswerDialogAsync(shownBefore, null);
            await login;

            Assert.Equal(Strings.Error, dialog.Title);
            Assert.False(string.IsNullOrWhiteSpace(dialog.Message));
            Assert.False(handed);
            // Neither password leaves anyone signed in.
            Assert.Null(await ServiceLocatorCore.AccountService.GetCurrentAccountAsync());
        });
    }
}
