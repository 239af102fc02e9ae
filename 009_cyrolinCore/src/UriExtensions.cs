using System;

namespace cyrolin.Core
{
    /// <summary>
    /// Checks on links the app opens.
    /// </summary>
    public static class UriExtensions
    {
        /// <summary>
        /// Whether a browser shows the link (a web address); other links, such as mail or phone
        /// links, go to the app that the system picks.
        /// </summary>
        public static bool CanBeOpenedInBrowser(this Uri uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            return uri.IsAbsoluteUri && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
