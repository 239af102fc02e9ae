using System.ComponentModel.DataAnnotations;

namespace NorneDex.Shared.DTO.Users.TermsOfUse
{
    /// <summary>
    /// A registered user has to consent the latest terms of use before using an app.
    /// </summary>
    public class TermsOfUseConsentRequest
    {
        /// <summary>
        /// The URL of the terms of use.
        /// </summary>
        [Required]
        public string Url { get; set; }
    }
}
