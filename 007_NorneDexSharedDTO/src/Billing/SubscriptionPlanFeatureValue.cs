/*
 * Holds one feature value as a string, addressed by its module and key.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class SubscriptionPlanFeatureValue
    {
        public string Module { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
