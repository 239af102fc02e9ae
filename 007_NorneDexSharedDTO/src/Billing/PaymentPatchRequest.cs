/*
 * Request body that carries a license count, a plan id and a coupon together.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentPatchRequest
    {
        public int Licenses { get; set; }

        public string PaymentPlanId { get; set; }

        public string Coupon { get; set; }
    }
}
