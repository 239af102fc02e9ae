// Stands in for Xamarin.Forms.Platform.Android's app indexing: the links the app registers for its content stay in
// the stand-in phone's index, which a host can read.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The phone's index of the app's links, handed to the application as LoadApplication does.
    /// </summary>
    public sealed class StandInAppLinks : IAppIndexingProvider, IAppLinks
    {
        private readonly List<IAppLinkEntry> _links = new List<IAppLinkEntry>();

        public static StandInAppLinks Phone { get; } = new StandInAppLinks();

        public IAppLinks AppLinks => this;

        /// <summary>
        /// The links registered now, one per address.
        /// </summary>
        public IReadOnlyList<IAppLinkEntry> Links
        {
            get
            {
                lock (_links)
                {
                    return _links.ToArray();
                }
            }
        }

        public void RegisterLink(IAppLinkEntry appLink)
        {
            lock (_links)
            {
                _links.RemoveAll(x => x.AppLinkUri == appLink.AppLinkUri);
                _links.Add(appLink);
            }
        }

        public void DeregisterLink(IAppLinkEntry appLink) => DeregisterLink(appLink.AppLinkUri);

        public void DeregisterLink(Uri appLinkUri)
        {
            lock (_links)
            {
                _links.RemoveAll(x => x.AppLinkUri == appLinkUri);
            }
        }
    }
}
