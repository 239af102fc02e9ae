/*
 * Covers invitations from both of their entry points. In the first test a second seeded user
 * shares the budget app. The test waits for the notifications page to show the invitation, opens
 * it by tapping and accepts it, so the app joins the user's resources. A second accept then shows
 * the server's "Invitation not found" error. In the second test another app is shared, and its
 * invitation page is reached both from a delivered push message and from a deep link to the app.
 * The test then signs out before accepting, so accepting has to pass through the login page.
 * ShareWithTheDemoUserAsync calls the server directly over HTTP and does not use the app's API
 * client.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using cyrolin.Core.ViewModels.Pages;
using Firebase.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Notifications;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.Util.DeepLinks;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Pages
{
    public class InvitationTests
    {
        /// <summary>
        /// Id of the seeded app shared in the second test; its invitation's notification is
        /// expected to carry the title "Family Contacts".
        /// </summary>
        private const string ContactsAppId = "31e2aaed-b4b8-456a-813a-64cde9ed1933";

        [Fact]
        public Task ATappedInvitationShowsItsPageWhoseAcceptAddsTheAppAndASecondAcceptTheServersError() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            await ShareWithTheDemoUserAsync(AppHost.BudgetAppId);

            // Once the page shows the new notification, its first load, read from the phone's copy, doesn't replace it.
            var notifications = new NotificationsPageViewModel();
            // Searches the grouped notification list for the budget invitation; returns null while
            // the list is unset or lacks it.
            NotificationViewModel Invitation() => notifications.Notifications?.SelectMany(x => x).OfType<NotificationViewModel>()
                .FirstOrDefault(x => x.Type == "Invitation" && x.Title == "Budget Planner");
            var shownLists = new List<bool>();
            // Records false only for a Notifications change that leaves the invitation missing;
            // every other property change records true.
            notifications.PropertyChanged += (s, e) => shownLists.Add(e.PropertyName != nameof(notifications.Notifications) || Invitation() != null);
            await ServiceLocatorCore.ProfileManager.RefreshNotificationsAsync();
            await AppHost.WaitUntilAsync(() => Invitation() != null);
            // Gives any late reload time to replace the list before the check below.
            await Task.Delay(500);
            // SkipWhile drops the leading false entries recorded before the invitation appeared,
            // so this fails only if a later Notifications change dropped the invitation again.
            Assert.DoesNotContain(false, shownLists.SkipWhile(x => !x));
            var tapped = Invitation();

            InvitationPageViewModel invitation = null;
            // Opening may first meet a prompt about unsaved values; the helper keeps going until
            // the current page is the invitation page.
            await AppHost.OpenPastUnsavedValuesAsync(() => ((IAsyncCommand<NotificationBaseViewModel>)tapped.NotificationSelectedCommand).ExecuteAsync(tapped),
                () => (invitation = AppHost.CurrentPage as InvitationPageViewModel) != null);
            // The greeting fills Strings.InvitationGreetingApp with the sharer's display name and
            // the app's name.
            Assert.Equal(string.Format(Strings.InvitationGreetingApp, "Alex Moreau", "Budget Planner"), invitation.Greeting);
            Assert.Equal("Budget Planner", invitation.Card.Name);

            // Refreshing first means the app's absence reflects the server's list and not a stale
            // local copy.
            await ServiceLocatorCore.ProfileManager.RefreshMyResourcesAsync();
            Assert.DoesNotContain(await ServiceLocatorCore.ProfileManager.GetMyResourcesAsync(), x => x.ResourceId == AppHost.BudgetAppId);
            await ((IAsyncCommand)invitation.AcceptCommand).ExecuteAsync();
            Assert.Contains(await ServiceLocatorCore.ProfileManager.GetMyResourcesAsync(), x => x.ResourceId == AppHost.BudgetAppId);

            var shown = AppHost.DialogCount;
            // Not awaited, because the second accept shows an error dialog that has to be answered
            // before the command completes.
            var again = ((IAsyncCommand)invitation.AcceptCommand).ExecuteAsync();
            // Answers the first dialog shown after the count taken above, passing null, and reads
            // the dialog's message.
            Assert.Equal("Invitation not found", (await AppHost.AnswerDialogAsync(shown, null)).Message);
            await again;
        });

        [Fact]
        public Task APushedInvitationOrALinkToItsAppShowsItsPageWhoseAcceptAfterASignOutSignsInFirst() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            await ShareWithTheDemoUserAsync(ContactsAppId);
            string invitationId;
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                // The invitation's notification carries the invitation id in Action, which the
                // push message below passes as its "action" data.
                invitationId = (await client.Notifications.GetAsync()).First(x => x.Type == "Invitation" && x.Title == "Family Contacts").Action;
            }

            InvitationPageViewModel invitation = null;
            await AppHost.OpenPastUnsavedValuesAsync(() =>
            {
                // Delivers a push message of type "invitation", which is expected to navigate to
                // the invitation page.
                global::Firebase.StandInFirebase.Deliver(new RemoteMessage.Builder("invitation").AddData("action", invitationId).Build());
                return Task.CompletedTask;
            }, () => (invitation = AppHost.CurrentPage as InvitationPageViewModel) != null);
            Assert.Equal("Family Contacts", invitation.Card.Name);

            // Returns to the root so that the page opened by the deep link becomes the current
            // page.
            ServiceLocator.NavigationService.ContentPopToRoot();
            // The link points to the app and not to the invitation, yet it is expected to lead to
            // the invitation page while the invitation is pending.
            await ServiceLocatorCore.DeepLinkManager.ProcessDeepLinkAsync(new AppDeepLink(ContactsAppId).BuildAppUrl());
            invitation = Assert.IsType<InvitationPageViewModel>(AppHost.CurrentPage);
            Assert.Equal("Family Contacts", invitation.Card.Name);

            // Signed out meanwhile, accepting signs up with the invitee's e-mail; it is taken, so the login page asks for
            // the password, and the invitation is accepted under the account it signs in.
            await ServiceLocatorCore.AccountService.LogOutAsync();
            // Started without awaiting, because it waits on the login page that is answered below.
            var accepting = ((IAsyncCommand)invitation.AcceptCommand).ExecuteAsync();
            await AppHost.WaitUntilAsync(() => AppHost.CurrentPage is LoginPageViewModel);
            var login = (LoginPageViewModel)AppHost.CurrentPage;
            Assert.Equal(AppHost.SeedUserEmail, login.Email);
            login.Password = AppHost.SeedUserPassword;
            await ((IAsyncCommand)login.LoginCommand).ExecuteAsync();
            // Accepting can finish only now, under the account the login signed in.
            await accepting;
            await ServiceLocatorCore.ProfileManager.RefreshMyResourcesAsync();
            Assert.Contains(await ServiceLocatorCore.ProfileManager.GetMyResourcesAsync(), x => x.ResourceId == ContactsAppId);
        });

        /// <summary>
        /// The second seeded user shares the resource with the demo user through the server's sharing route.
        /// </summary>
        private static async Task ShareWithTheDemoUserAsync(string resourceId)
        {
            using var http = new HttpClient();
            // Gets a token for the second seeded user from /connect/token with the password grant.
            var token = await http.PostAsync(AppHost.Current.ServerUrl + "/connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = "alex@example.com",
                ["password"] = "Alex-Passw0rd",
            }));
            // Takes access_token from the JSON reply and sends it as the bearer token on the
            // sharing request.
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", (string)JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"]);
            // AddBatch takes a JSON array of members; this one holds a single object with the demo
            // user's e-mail.
            var members = JsonConvert.SerializeObject(new[] { new { Email = AppHost.SeedUserEmail } });
            (await http.PostAsync($"{AppHost.Current.ServerUrl}/v1/api/Resources/{resourceId}/Sharing/Members/AddBatch",
                new StringContent(members, Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
        }
    }
}
