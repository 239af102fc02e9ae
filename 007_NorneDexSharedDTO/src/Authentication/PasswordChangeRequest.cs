namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Changing a password requires the current one alongside the new one.
    /// </summary>
    public class PasswordChangeRequest
    {
        /// <summary>
        /// The current (old) password.
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// The new password.
        /// </summary>
        public string NewPassword { get; set; }
    }
}
