/*
 * Checkout input of a plan id and two URLs; validation rejects null, empty or whitespace values,
 * and URLs that do not start with http, https or ftp.
 */
using System.ComponentModel.DataAnnotations;

namespace NorneDex.Shared.DTO.Billing
{
    public class CheckoutRequest
    {
        [Required]
        public string PaymentPlanId { get; set; }

        [Required]
        [Url]
        public string SuccessUrl { get; set; }

        [Required]
        [Url]
        public string CancelUrl { get; set; }
    }
}
