using System;

namespace NorneDex.Shared.DTO.Users.TermsOfUse
{
    /// <summary>
    /// The consent an app's users give to a terms-of-use document, identified by the app and the
    /// document URL.
    /// </summary>
    public class TermsOfUseConsent
    {
        /// <summary>
        /// The app whose terms were accepted.
        /// </summary>
        public Guid AppId { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Two consents are the same when they are for the same app and the same terms URL.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TermsOfUseConsent other && AppId == other.AppId && Url == other.Url;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(AppId, Url);
        }
    }
}
