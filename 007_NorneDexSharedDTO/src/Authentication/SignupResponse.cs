namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Returned after sign-up and holds a password the server generated.
    /// </summary>
    public class SignupResponse
    {
        /// <summary>
        /// The generated password.
        /// </summary>
        public string GeneratedPassword { get; set; }
    }
}
