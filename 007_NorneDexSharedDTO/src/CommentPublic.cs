/*
 * A comment's target entity id, text and creator name; id, creator and timestamps are inherited.
 */
namespace NorneDex.Shared.DTO
{
    public class CommentPublic : UserCreatedEntityData, ICreatorDescriptor
    {
        public string EntityId { get; set; }
        public string Text { get; set; }
        public string CreatorName { get; set; }
    }
}
