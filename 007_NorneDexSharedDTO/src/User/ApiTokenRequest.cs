namespace NorneDex.Shared.DTO.User
{
    /// <summary>
    /// The description stored with a newly requested API token.
    /// </summary>
    public class ApiTokenRequest
    {
        /// <summary>
        /// The description.
        /// </summary>
        public string Description { get; set; }
    }
}
