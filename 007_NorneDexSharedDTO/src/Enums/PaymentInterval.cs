namespace NorneDex.Shared.DTO.Enums
{
    /// <summary>
    /// How often a payment plan is charged.
    /// </summary>
    public enum PaymentInterval
    {
    }
}
