// Stands in for Xamarin.Forms.Platform.Android's app indexing: the phone prints each link the app registers for its
// content, and each it removes.
using System;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The phone's index of the app's links, handed to the application as LoadApplication does.
    /// </summary>
    public sealed class StandInAppLinks : IAppIndexingProvider, IAppLinks
    {
        public static StandInAppLinks Phone { get; } = new StandInAppLinks();

        public IAppLinks AppLinks => this;

        public void RegisterLink(IAppLinkEntry appLink)
        {
            Console.WriteLine("[phone] app link registered: " + appLink.AppLinkUri + " (" + appLink.Title + ")");
        }

        public void DeregisterLink(IAppLinkEntry appLink) => DeregisterLink(appLink.AppLinkUri);

        public void DeregisterLink(Uri appLinkUri)
        {
            Console.WriteLine("[phone] app link removed: " + appLinkUri);
        }
    }
}
