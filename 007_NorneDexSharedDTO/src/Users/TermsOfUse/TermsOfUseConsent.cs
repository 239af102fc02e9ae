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
    }
}
