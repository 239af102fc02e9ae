/*
 * A subscription entity tying a principal to a plan id, with optional activation and expiry times,
 * an optional license count and its payment provider.
 */
using NorneDex.Shared.DTO.Common;
using System;

namespace NorneDex.Shared.DTO.Billing
{
    public class SubscriptionPublic : EntityData
    {
        public string PrincipalId { get; set; }

        public string SubscriptionPlanId { get; set; }

        /// <summary>
        /// Null means no time is set; ExpiresAfter and Licenses are nullable in the same way.
        /// </summary>
        public DateTimeOffset? ActivatedAt { get; set; }

        public DateTimeOffset? ExpiresAfter { get; set; }

        public int? Licenses { get; set; }

        public PaymentProvider PaymentProvider { get; set; }
    }
}
