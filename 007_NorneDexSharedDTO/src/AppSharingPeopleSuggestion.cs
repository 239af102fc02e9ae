/*
 * One suggested person, by name and email, for sharing.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingPeopleSuggestion
    {
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
