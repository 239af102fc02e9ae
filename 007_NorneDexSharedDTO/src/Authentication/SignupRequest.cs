using System;

namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Data for creating an account. FirstName and LastName replace the obsolete Name.
    /// </summary>
    public class SignupRequest
    {
        /// <summary>
        /// The E-Mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The password.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// The name.
        /// </summary>
        [Obsolete("Use FirstName and LastName instead")]
        public string Name { get; set; }

        /// <summary>
        /// Given and family names; missing values map to the matching registration error codes.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// The user's desired UI language.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Determines whether the user wants to subscribe to the newsletter.
        /// </summary>
        public bool SubscribeToNewsletter { get; set; }

        /// <summary>
        /// If invited, provides the invitation ID (UUID).
        /// </summary>
        public Guid? InvitationId { get; set; }

        /// <summary>
        /// Company name
        /// </summary>
        public string CompanyName { get; set; }
    }
}
