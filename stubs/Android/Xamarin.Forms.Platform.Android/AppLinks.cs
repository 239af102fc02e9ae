// Stands in for Xamarin.Forms.Platform.Android's app indexing: the stand-in phone has no search index, so the
// links the app registers for its content go nowhere.
using System;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The phone's index of the app's links, handed to the application as LoadApplication does; it keeps nothing.
    /// </summary>
    public sealed class StandInAppLinks : IAppIndexingProvider, IAppLinks
    {
        public static StandInAppLinks Phone { get; } = new StandInAppLinks();

        public IAppLinks AppLinks => this;

        public void RegisterLink(IAppLinkEntry appLink)
        {
        }

        public void DeregisterLink(IAppLinkEntry appLink)
        {
        }

        public void DeregisterLink(Uri appLinkUri)
        {
        }
    }
}
