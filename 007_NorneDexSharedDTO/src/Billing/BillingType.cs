namespace NorneDex.Shared.DTO.Billing
{
    /// <summary>
    /// How a subscription is billed.
    /// </summary>
    public enum BillingType
    {
    }
}
