using System.Threading.Tasks;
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
            await ServiceLocatorCore.AccountService.LogOutAsync();
            Account signedIn = null;
            var page = new LoginPageViewModel(LoginMode.Default) { Email = AppHost.SeedUserEmail, Password = AppHost.SeedUserPassword, CompletionHandler = x => signedIn = x };

            await ((IAsyncCommand)page.LoginCommand).ExecuteAsync();

            Assert.Equal(AppHost.SeedUserEmail, signedIn.Email.Value);
            Assert.Equal(signedIn.Id, (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).Id);
        });

        [Theory]
        [InlineData("")]
        [InlineData("wrong")]
        public Task AnEmptyOrWrongPasswordShowsTheError(string password) => AppHost.Current.RunAsync(async () =>
        {
            await ServiceLocatorCore.AccountService.LogOutAsync();
            var handed = false;
            var page = new LoginPageViewModel(LoginMode.Default) { Email = AppHost.SeedUserEmail, Password = password, CompletionHandler = x => handed = true };

            var shownBefore = AppHost.DialogCount;
            var login = ((IAsyncCommand)page.LoginCommand).ExecuteAsync();
            var dialog = await AppHost.AnswerDialogAsync(shownBefore, null);
            await login;

            Assert.Equal(Strings.Error, dialog.Title);
            Assert.False(string.IsNullOrWhiteSpace(dialog.Message));
            Assert.False(handed);
            Assert.Null(await ServiceLocatorCore.AccountService.GetCurrentAccountAsync());
        });
    }
}
