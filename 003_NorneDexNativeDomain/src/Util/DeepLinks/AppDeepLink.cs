using System;

namespace NorneDex.Shared.Util.DeepLinks
{
    /// <summary>
    /// The links that open an app, or a hub: in this app by its scheme, on the web, and in the web client. A hub's
    /// link names it under "hub", or under "app" as its share link does.
    /// </summary>
    public class AppDeepLink
    {
        public const string Scheme = "nornedex";
        public const string WebHost = "nornedex.net";
        public const string PortalHost = "portal.nornedex.net";
        public const string AppPath = "app";
        public const string HubPath = "hub";

        public string AppId { get; }

        /// <summary>
        /// Whether the link names a hub by its path; an app's path may name a hub too.
        /// </summary>
        public bool IsHub { get; private set; }

        public AppDeepLink(string appId)
        {
            AppId = appId ?? throw new ArgumentNullException(nameof(appId));
        }

        /// <summary>
        /// The link that opens the app in this app, e.g. nornedex://app/{id}.
        /// </summary>
        public string BuildAppLink() => $"{Scheme}://{AppPath}/{Uri.EscapeDataString(AppId)}";

        /// <summary>
        /// The web address of the app, which the device hands to this app.
        /// </summary>
        public string BuildAppUrl() => $"https://{WebHost}/{AppPath}/{Uri.EscapeDataString(AppId)}";

        /// <summary>
        /// The address of the app in the web client.
        /// </summary>
        public string BuildPortalClientUrl() => $"https://{PortalHost}/{AppPath}/{Uri.EscapeDataString(AppId)}";

        /// <summary>
        /// Reads the app or hub id out of a link built by this class or a hub's link.
        /// </summary>
        public static bool TryParse(Uri uri, out AppDeepLink deepLink)
        {
            deepLink = null;
            if (uri == null || !uri.IsAbsoluteUri)
            {
                return false;
            }

            var segments = (uri.Scheme == Scheme ? uri.Host + uri.AbsolutePath : uri.AbsolutePath.TrimStart('/')).Split('/');
            var isOurs = uri.Scheme == Scheme || uri.Host == WebHost || uri.Host == PortalHost;
            if (!isOurs || segments.Length != 2 || (segments[0] != AppPath && segments[0] != HubPath) || segments[1].Length == 0)
            {
                return false;
            }

            deepLink = new AppDeepLink(Uri.UnescapeDataString(segments[1])) { IsHub = segments[0] == HubPath };
            return true;
        }
    }
}
