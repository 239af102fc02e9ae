/*
 * Extends the public subscription record with its subscription plan and the feature values
 * attached to that subscription.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Billing
{
    public class ActiveSubscriptionDetails : SubscriptionPublic
    {
        public SubscriptionPlanPublic SubscriptionPlan { get; set; }

        public ICollection<SubscriptionPlanFeatureValue> SubscriptionFeatures { get; set; }
    }
}
