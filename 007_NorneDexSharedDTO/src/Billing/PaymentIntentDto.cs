/*
 * Wraps one client secret string for a payment intent.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentIntentDto
    {
        public string ClientSecret { get; set; }
    }
}
