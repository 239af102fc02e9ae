namespace NorneDex.Shared.DTO.Billing
{
    /// <summary>
    /// The payment state of an invoice.
    /// </summary>
    public enum InvoiceStatusDto
    {
    }
}
