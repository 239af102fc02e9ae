/*
 * Holds one redirect URL returned from a checkout call.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class CheckoutResponse
    {
        public string RedirectUrl { get; set; }
    }
}
