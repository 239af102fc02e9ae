/*
 * Gathers the billing type, the active plan, the payment method and two separate discount figures,
 * both held as decimals.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentDetails
    {
        public BillingType BillingType { get; set; }

        public PaymentPlanPublic ActivePaymentPlan { get; set; }

        public PaymentMethodPublic  PaymentMethod { get; set; }

        public decimal DiscountPercentOff { get; set; }

        public decimal AmountOff { get; set; }
    }
}
