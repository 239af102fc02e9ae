/*
 * Pairs a payment plan with a payment intent in one response.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentResponse
    {
        public PaymentPlanPublic PaymentPlan { get; set; }

        public PaymentIntentDto PaymentIntent { get; set; }
    }
}
