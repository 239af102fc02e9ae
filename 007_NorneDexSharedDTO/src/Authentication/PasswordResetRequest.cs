namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Only the new password is sent; the reset context comes from elsewhere in the request.
    /// </summary>
    public class PasswordResetRequest
    {
        /// <summary>
        /// The new password.
        /// </summary>
        public string NewPassword { get; set; }
    }
}
