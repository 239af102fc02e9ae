using System;

namespace NorneDex.Native.Domain.Accounts.SignUp
{
    /// <summary>
    /// Sign up request.
    /// </summary>
    public class ExpressSignUpRequest
    {
        /// <summary>
        /// First name of the user.
        /// </summary>
        public FirstName FirstName { get; }

        /// <summary>
        /// Last name of the user.
        /// </summary>
        public LastName LastName { get; }

        /// <summary>
        /// Email of the user.
        /// </summary>
        public Email Email { get; }

        /// <summary>
        /// Name of user's company.
        /// </summary>
        public CompanyName CompanyName { get; }

        /// <summary>
        /// Invitation id of an invitation to the company that user received.
        /// </summary>
        public Guid? InvitationId { get; }


        /// <summary>
        /// Instantiates new sign up request for express registration.
        /// </summary>
        /// <param name="firstName">First name of the user.</param>
        /// <param name="lastName">Last name of the user.</param>
        /// <param name="email">Email of the user.</param>
        /// <param name="companyName">Name of user's company.</param>
        /// <param name="invitationId">Invitation id. To be used with accepting invitation.</param>
        public ExpressSignUpRequest(FirstName firstName, LastName lastName, Email email, CompanyName companyName, string invitationId)
        {
            // Names and email are required; the value types already reject empty strings.
            FirstName = firstName ?? throw new TypedArgumentNullException<FirstName>(nameof(firstName));
            LastName = lastName ?? throw new TypedArgumentNullException<LastName>(nameof(lastName));
            Email = email ?? throw new TypedArgumentNullException<Email>(nameof(email));

            // A null or blank invitation id leaves InvitationId null instead of failing.
            if (!string.IsNullOrWhiteSpace(invitationId))
            {
                // Any non-GUID text fails here, so callers find out at construction instead of at
                // the API.
                if (!Guid.TryParse(invitationId, out var inviteGuid))
                {
                    throw new ArgumentException($"{nameof(invitationId)} should be a Guid.", nameof(invitationId));
                }

                InvitationId = inviteGuid;
            }

            // The company name is optional and may be null.
            CompanyName = companyName;
        }
    }
}
