namespace NorneDex.Shared.DTO.User
{
    using System;

    /// <summary>
    /// The API token.
    /// </summary>
    public class ApiTokenMasked
    {
        /// <summary>
        /// The identifier.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The timestamp when the token was created.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }
    }

    /// <summary>
    /// The API token.
    /// </summary>
    public class ApiTokenUnmasked : ApiTokenMasked
    {
        /// <summary>
        /// The API token.
        /// </summary>
        public string Token { get; set; }
    }
}
