using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// The user profile returned after login. IsSuperAdmin and ImpersonatedBy are left out of the
    /// JSON when false or null.
    /// </summary>
    public class LoginResultUser
    {
        /// <summary>
        /// The user ID.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// The user E-Mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Is the email address confirmed.
        /// </summary>
        public bool EmailIsConfirmed { get; set; }

        /// <summary>
        /// True, if the user is a super-administrator and has access to all areas of the platform. Otherwise false.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsSuperAdmin { get; set; }

        /// <summary>
        /// If impersonating, contains the real user who started impersonating.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public LoginResultUser ImpersonatedBy { get; set; }

        /// <summary>
        /// The user's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The profile picture.
        /// </summary>
        public string ProfilePicture { get; set; }

        /// <summary>
        /// The company name.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// The creation date.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

    }
}
