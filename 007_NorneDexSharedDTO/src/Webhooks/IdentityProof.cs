/*
 * Pairs a web service name with a user's email and its confirmation flag.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class IdentityProof
    {
        public string WebService { get; set; }

        public IdentityProofUser User { get; set; }
    }
}
