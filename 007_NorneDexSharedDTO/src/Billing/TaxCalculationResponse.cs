namespace NorneDex.Shared.DTO.Billing
{
    /// <summary>
    /// Tax name and rate worked out for a purchase.
    /// </summary>
    public class TaxCalculationResponse
    {
        public string TaxName { get; set; }

        public decimal TaxRate { get; set; }
    }
}
