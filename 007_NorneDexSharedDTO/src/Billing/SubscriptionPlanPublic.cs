/*
 * A named subscription plan entity with a custom flag and its collection of feature values.
 */
using NorneDex.Shared.DTO.Common;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Billing
{
    public class SubscriptionPlanPublic : EntityData
    {
        public string Label { get; set; }

        public bool IsCustom { get; set; }

        public ICollection<SubscriptionPlanFeatureValue> Features { get; set; }
    }
}
