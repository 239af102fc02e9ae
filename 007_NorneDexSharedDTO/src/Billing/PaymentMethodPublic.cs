/*
 * Describes a payment method only by its type and its last digits.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentMethodPublic
    {
        public string Type { get; set; }

        public string LastDigits { get; set; }
    }
}
