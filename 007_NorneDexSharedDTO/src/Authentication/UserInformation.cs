using System;

namespace NorneDex.Shared.DTO.Authentication
{
    /// <summary>
    /// Kept for older callers; LoginResultUser carries the same fields plus more.
    /// </summary>
    [Obsolete("please consider using LoginResultUser")]
    public class UserInformation
    {
        /// <summary>
        /// The user ID.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// The user E-Mail address.
        /// </summary>
        public string Email { get; set; }
    }
}
