namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// The result of the login request.
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// The authentication token.
        /// </summary>
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// User Information.
        /// </summary>
        public LoginResultUser User { get; set; }
    }
}
