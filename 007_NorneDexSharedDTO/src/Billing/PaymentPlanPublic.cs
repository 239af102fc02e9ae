/*
 * Describes a priced plan: two amounts, currency, interval, included licenses, optional limits,
 * branding, and its subscription plan given both as an id and as an object.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentPlanPublic
    {
        public string Id { get; set; }

        public decimal Amount { get; set; }

        public decimal AmountBase { get; set; }

        public string Currency { get; set; }

        public PaymentInterval Interval { get; set; }

        public int LicensesIncluded { get; set; }

        /// <summary>
        /// Null here stays distinct from zero, and the same holds for FileSizeLimit.
        /// </summary>
        public int? MaxPublishedApps { get; set; }

        public int? FileSizeLimit { get; set; }

        public Branding Branding { get; set; }

        public string SubscriptionPlanId { get; set; }

        /// <summary>
        /// Nothing in this class keeps this object in step with SubscriptionPlanId.
        /// </summary>
        public SubscriptionPlanPublic SubscriptionPlan { get; set; }
    }
}
