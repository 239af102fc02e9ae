/*
 * Checks the comments, saved-calculation, notification and share pages by building their view
 * models directly for a signed-in user. Lists fill asynchronously, so each test polls Items.
 * Commands are awaited as IAsyncCommand so their work is done before the next step. A command that
 * waits on a confirmation is started unawaited, then its dialog is answered, and only then is the
 * command awaited.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    public class FunctionPageTests
    {
        [Fact]
        public Task TheCommentsPageListsTheAppsCommentsAndASubmittedOneIsAdded() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var comments = new CommentsFunctionPageViewModel(AppHost.BudgetAppId);
            // The seeded Budget app starts with one comment.
            await AppHost.WaitUntilAsync(() => comments.Items?.Count == 1);

            var submit = new SubmitCommentFunctionPageViewModel(AppHost.BudgetAppId) { Text = "Costs look fine." };
            // Awaited, so the comment is on the server before the separate comments page is
            // expected to show it.
            await ((IAsyncCommand)submit.SaveCommand).ExecuteAsync();

            await AppHost.WaitUntilAsync(() => comments.Items.Count == 2);
            Assert.Contains(comments.Items.OfType<CommentFunctionItemViewModel>(), x => x.Caption == "Costs look fine.");
        });

        [Fact]
        public Task TheCalculationsPageListsTheSavedOnesAndDeleteRemovesOne() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var list = new LoadCalculationFunctionPageViewModel(AppHost.BudgetAppId, x => { });
            await AppHost.WaitUntilAsync(() => list.Items?.Count == 1);
            AppCalculationPublic january;
            // The item view model needs the calculation object itself, so it is fetched with a
            // client that is disposed afterwards.
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                january = (await client.Apps[AppHost.BudgetAppId].Calculations.GetAsync()).Single();
            }
            Assert.Equal("January", january.Title);

            var item = new LoadCalculationItemFunctionPageViewModel(AppHost.BudgetAppId, january, x => { });
            var shownBefore = AppHost.DialogCount;
            // Started without awaiting, because the delete waits for the confirmation that the
            // next line answers positively.
            var delete = ((IAsyncCommand)item.DeleteCommand).ExecuteAsync();
            var confirm = await AppHost.AnswerDialogAsync(shownBefore, DialogButtonType.Positive);
            await delete;

            Assert.Equal(Strings.CalculationDelete, confirm.Title);
            // The already open list drops the deleted calculation.
            await AppHost.WaitUntilAsync(() => list.Items.Count == 0);
        });

        [Fact]
        public Task ANewNameSavesANewCalculationTheSameNameUpdatesItAndABlankNameSavesNone() => AppHost.Current.RunAsync(async () =>
        {
            // A second app, whose saved list the test expects to hold exactly the three
            // calculations saved here.
            const string fieldOrdersAppId = "5c3e7a10-8f2d-4b6e-9a41-2d7c0e9b1f63";
            await AppHost.SignInAsync();
            AppCalculationPublic loaded = null;
            async Task SaveAsync(string title)
            {
                // Each save passes the last saved calculation as the current one, records what
                // comes back, and sets B1 to the title. Week 1 and the first Week 2 save are new.
                // The second Week 2 save keeps the same id. The blank title adds a third
                // calculation.
                var page = new SaveCalculationFunctionPageViewModel(fieldOrdersAppId, () => new Dictionary<string, object> { ["B1"] = title }, x => loaded = x, loaded) { CalculationTitle = title };
                await ((IAsyncCommand)page.SaveCommand).ExecuteAsync();
            }

            await SaveAsync("Week 1");
            await SaveAsync("Week 2");
            var week2 = loaded.Id;
            await SaveAsync("Week 2");
            Assert.Equal(week2, loaded.Id);
            await SaveAsync(" ");

            var list = new LoadCalculationFunctionPageViewModel(fieldOrdersAppId, x => { });
            await AppHost.WaitUntilAsync(() => list.Items?.Count == 3);
            // The blank-titled calculation is listed under the no-title placeholder, after the
            // others, in save order.
            Assert.Equal(new[] { "Week 1", "Week 2", Strings.NoTitlePlaceholder }, list.Items.Select(x => x.Caption));
        });

        [Fact]
        public Task NotificationsAreGroupedUnreadAndReadAndMarkedReadOnTheServer() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            // Notifications are fetched into the profile before the page is built.
            await ServiceLocatorCore.ProfileManager.RefreshNotificationsAsync();

            var page = new NotificationsPageViewModel();
            // Opening the page marks them read, so the only group expected is the read one.
            await AppHost.WaitUntilAsync(() => page.Notifications?.Count == 1 && page.Notifications[0].Header.Title == Strings.ReadNotifications);

            Assert.Contains("Welcome", page.Notifications[0].Select(x => x.Title));
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            // A fresh client confirms that the server also has every notification marked read.
            Assert.All(await client.Notifications.GetAsync(), x => Assert.True(x.IsRead));
        });

        [Fact]
        public Task TheShareLinkGoesToTheMailAppAndStaysTheSameLink() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            AppPublic app;
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                app = await client.Resources[AppHost.BudgetAppId].GetAsync<AppPublic>();
            }
            var page = new ShareFunctionPageViewModel(app, ResourceType.App);
            await AppHost.WaitUntilAsync(() => page.Items?.FirstOrDefault() is ShareLinkItemViewModel);

            async Task<string> ShareLinkAsync()
            {
                // Intents are counted first. The intent started at that index is a chooser whose
                // ExtraIntent holds the mail, with the app's title as subject and the link as
                // text.
                var sentBefore = Android.App.StandInPhone.StartedIntents.Count;
                await ((IAsyncCommand<ShareItemViewModel>)page.ItemSelectedCommand).ExecuteAsync(page.Items[0]);
                await AppHost.WaitUntilAsync(() => Android.App.StandInPhone.StartedIntents.Count > sentBefore);
                var mail = (Intent)Android.App.StandInPhone.StartedIntents[sentBefore].GetParcelableExtra(Intent.ExtraIntent);
                Assert.Equal("Budget Planner", mail.GetStringExtra(Intent.ExtraSubject));
                return mail.GetStringExtra(Intent.ExtraText);
            }

            var link = await ShareLinkAsync();

            Assert.StartsWith("https://nornedex.net/app/" + AppHost.BudgetAppId, link);
            // Sharing a second time gives the same link rather than a new one.
            Assert.Equal(link, await ShareLinkAsync());
        });
    }
}
