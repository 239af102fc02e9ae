/*
 * Declares a feature by module and key, with its type and default value, all held as strings.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class SubscriptionPlanFeatureDefinition
    {
        public string Module { get; set; }

        public string Key { get; set; }

        public string Type { get; set; }

        public string DefaultValue { get; set; }
    }
}
