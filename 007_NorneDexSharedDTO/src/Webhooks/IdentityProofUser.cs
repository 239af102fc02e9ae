/*
 * A user's email and whether that email is confirmed.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class IdentityProofUser
    {
        public string Email { get; set; }

        public bool EmailIsConfirmed { get; set; }
    }
}
