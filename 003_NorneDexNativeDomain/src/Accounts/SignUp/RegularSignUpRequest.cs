namespace NorneDex.Native.Domain.Accounts.SignUp
{
    /// <summary>
    /// Sign up request.
    /// </summary>
    public class RegularSignUpRequest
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
        /// Name of user's company.
        /// </summary>
        public CompanyName CompanyName { get; }

        /// <summary>
        /// Email of the user.
        /// </summary>
        public Email Email { get; }

        /// <summary>
        /// Password to use for the mobile device.
        /// </summary>
        public Password Password { get; }

        /// <summary>
        /// Whether to subscribe user's email to the newsletter.
        /// </summary>
        public bool SubscribeToNewsletter { get; }

        /// <summary>
        /// Instantiates new sign up request for regular registration.
        /// </summary>
        /// <param name="firstName">First name of the user.</param>
        /// <param name="lastName">Last name of the user.</param>
        /// <param name="companyName">Name of user's company.</param>
        /// <param name="email">Email of the user.</param>
        /// <param name="password">Password to use for the session.</param>
        /// <param name="subscribeToNewsletter">Whether to subscribe user's email to the newsletter.</param>
        public RegularSignUpRequest(FirstName firstName, LastName lastName, CompanyName companyName, Email email, Password password, bool subscribeToNewsletter)
        {
            // Names, email and password are required and are checked in this order, so the first
            // missing one is the one reported.
            FirstName = firstName ?? throw new TypedArgumentNullException<FirstName>(nameof(firstName));
            LastName = lastName ?? throw new TypedArgumentNullException<LastName>(nameof(lastName));
            Email = email ?? throw new TypedArgumentNullException<Email>(nameof(email));
            Password = password ?? throw new TypedArgumentNullException<Password>(nameof(password));
            // The company name is optional and may be null.
            CompanyName = companyName;
            SubscribeToNewsletter = subscribeToNewsletter;
        }
    }
}
