namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Team together with the role the caller holds in it.
    /// </summary>
    public class TeamAdmin : TeamBase
    {
        /// <summary>
        /// Role of the requesting user. Can be APP_MANAGER, MANAGER or DEVELOPER.
        /// </summary>
        public string Role { get; set; }
    }
}
