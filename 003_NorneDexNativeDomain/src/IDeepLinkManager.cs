using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Deep link manager handles all incoming deeplinks.
    /// </summary>
    public interface IDeepLinkManager
    {
        /// <summary>
        /// Gets or sets the oAuth TCS.
        /// </summary>
        TaskCompletionSource<Uri> OAuthTcs { get; set; }

        /// <summary>
        /// Determines whether the URI is a deeplink.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>true if a deeplink is passed; false otherwise</returns>
        bool IsDeepLink(Uri uri);

        /// <summary>
        /// Determines whether the URI is a deeplink.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>true if a deeplink is passed; false otherwise</returns>
        bool IsDeepLink(string uri);

        /// <summary>
        /// Processes a deeplink and calls an appropriate action.
        /// </summary>
        /// <param name="uri">Deeplink uri.</param>
        Task ProcessDeepLinkAsync(Uri uri);

        /// <summary>
        /// Processes a deeplink and calls an appropriate action.
        /// </summary>
        /// <param name="uri">Deeplink uri as a string.</param>
        Task ProcessDeepLinkAsync(string uri);

        /// <summary>
        /// Processes a file activation and calls appropriate actions.
        /// </summary>
        /// <param name="file">File.</param>
        Task ProcessFileActivationAsync(IFile file);
    }
}
