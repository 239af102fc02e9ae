namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Credentials posted to log in with email and password.
    /// </summary>
    public class LoginRequest
    {
        /// <summary>
        /// The E-Mail address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The password.
        /// </summary>
        public string Password { get; set; }

    }
}
