/*
 * Describes one invoice by its number, creation time with offset, status and a link.
 */
using System;

namespace NorneDex.Shared.DTO.Billing
{
    public class InvoiceDto
    {
        public string Number { get; set; }

        public DateTimeOffset CreatedAt { get; set; }

        public InvoiceStatusDto Status { get; set; }

        public string Url { get; set; }
    }
}
