namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Entity that records the user who created it.
    /// </summary>
    public class UserCreatedEntityData : EntityData, IUserCreatedEntityData
    {
        /// <summary>
        /// User-ID of the creator (could be admin or not). Can not be changed.
        /// </summary>
        public string CreatorId { get; set; }
    }
}
