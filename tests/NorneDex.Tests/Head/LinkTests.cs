/*
 * Checks the ways links open content in the running app: a tapped push notification, a Branch
 * link, Android view intents for hub and app addresses, and registration of opened apps as app
 * links. Each test runs on AppHost, signs in, triggers the link, then waits for the app, page or
 * dialog it should show. Some tests also check that no new activity or Forms application was
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.Util.DeepLinks;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Head
{
    public class LinkTests
    {
        [Fact]
        public Task ATappedPushNotificationOpensTheAppItLinksToInTheRunningApp() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            await AppHost.PopToRootAsync();
            // Captured before the link so the end of the test can confirm the app opened in the
            // same activity and Forms application.
            var activity = StandInPhone.CurrentActivity;
            var app = Xamarin.Forms.Application.Current;

            // toast_title becomes the notification's title, and toast_action carries the app link
            // that the tap should open.
            global::Firebase.StandInFirebase.Deliver(new RemoteMessage.Builder("app").AddData("toast_title", "Budget changed")
                .AddData("toast_action", new AppDeepLink(AppHost.BudgetAppId).BuildAppLink()).Build());
            var notification = StandInPhone.Notifications.Last();
            // Sending the content intent acts as the user tapping the notification.
            notification.ContentIntent.Send();

            // Android keeps a notification's title in its extras under "android.title".
            Assert.Equal("Budget changed", notification.Extras.GetString("android.title"));
            await AppHost.WaitForAppAsync(AppHost.BudgetAppId);
            Assert.Same(activity, StandInPhone.CurrentActivity);
            Assert.Same(app, Xamarin.Forms.Application.Current);
        });

        [Fact]
        public Task ABranchLinkWithAnActionOpensTheAppItLinksTo() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            await AppHost.PopToRootAsync();

            // A Branch link carries the app address under its "action" key.
            BranchXamarinSDK.Branch.OpenLink(new Dictionary<string, string> { ["action"] = new AppDeepLink(AppHost.BudgetAppId).BuildAppUrl() });

            await AppHost.WaitForAppAsync(AppHost.BudgetAppId);
        });

        /// <summary>
        /// Both address shapes, /hub/&lt;id&gt; and /app/&lt;id&gt; with a share code, must open
        /// the same hub.
        /// </summary>
        [Theory]
        [InlineData("https://nornedex.net/hub/" + AppHost.HouseholdHubId)]
        [InlineData("https://nornedex.net/app/" + AppHost.HouseholdHubId + "?share=0A1B2C3D")]
        public Task AHubsLinkOpensTheHub(string link) => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();

            // The view intent is started inside OpenPastUnsavedValuesAsync, and the test finishes
            // once the current page is the hub page.
            await AppHost.OpenPastUnsavedValuesAsync(() =>
            {
                Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(link)));
                return Task.CompletedTask;
            }, () => AppHost.CurrentPage is cyrolin.Core.ViewModels.Pages.HubPageViewModel);
        });

        [Fact]
        public Task ALinkToAMissingAppShowsTheError() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            // The dialog count is read before the link, so the dialog it causes is the one
            // answered below.
            var shownBefore = AppHost.DialogCount;

            // A fresh Guid names no existing app.
            Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(new AppDeepLink(Guid.NewGuid().ToString()).BuildAppUrl())));

            Assert.Equal(Strings.Error, (await AppHost.AnswerDialogAsync(shownBefore, null)).Title);
        });

        [Fact]
        public Task AnOpenedAppIsRegisteredAsAnAppLink() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var index = new RecordedAppLinks();
            // Replaces the phone's indexing provider so that registered links are recorded; the
            // finally block restores it for other tests.
            Xamarin.Forms.Application.Current.SetAppIndexingProvider(index);
            try
            {
                // Updating the installed budget app must register its link.
                await ServiceLocatorCore.InstallationService.GetAppInstaller(AppHost.BudgetAppId).UpdateAsync();
            }
            finally
            {
                Xamarin.Forms.Application.Current.SetAppIndexingProvider(Xamarin.Forms.Platform.Android.StandInAppLinks.Phone);
            }

            Assert.Contains(new Uri(new AppDeepLink(AppHost.BudgetAppId).BuildAppUrl()), index.Registered);
        });

        /// <summary>
        /// The phone's index of app links, keeping the addresses registered with it.
        /// </summary>
        private sealed class RecordedAppLinks : Xamarin.Forms.IAppIndexingProvider, Xamarin.Forms.IAppLinks
        {
            public List<Uri> Registered { get; } = new List<Uri>();

            /// <summary>
            /// The provider serves as its own link store, so every registration lands in
            /// Registered.
            /// </summary>
            public Xamarin.Forms.IAppLinks AppLinks => this;

            public void RegisterLink(Xamarin.Forms.IAppLinkEntry appLink) => Registered.Add(appLink.AppLinkUri);

            /// <summary>
            /// Deregistration is ignored, so Registered only grows.
            /// </summary>
            public void DeregisterLink(Xamarin.Forms.IAppLinkEntry appLink)
            {
            }

            public void DeregisterLink(Uri appLinkUri)
            {
            }
        }
    }
}
