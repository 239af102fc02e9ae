using System;

namespace NorneDex.Shared.DTO.Users.TermsOfUse
{
    /// <summary>
    /// Contains all relevant information about a user consent of the terms of use.
    /// </summary>
    public class TermsOfUseConsentAdmin : TermsOfUseConsent
    {
        /// <summary>
        /// The userId.
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// The user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The user email.
        /// </summary>
        public string UserEmail { get; set; }

        /// <summary>
        /// The date when the consent was signed.
        /// </summary>
        public DateTimeOffset Date { get; set; }

        /// <summary>
        /// The IP address.
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// The useragent string.
        /// </summary>
        public string UserAgent { get; set; }
    }
}
