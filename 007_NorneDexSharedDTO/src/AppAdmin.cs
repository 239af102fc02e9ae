/*
 * Extends AppPublic with the spreadsheet as bytes or content URL, a dynamic sheet token, webhooks,
 * a parent app id and an offline switch.
 */
using System;

namespace NorneDex.Shared.DTO
{
    public class AppAdmin : AppPublic
    {
        public byte[] Spreadsheet { get; set; }

        public string SpreadsheetContentUrl { get; set; }

        public string DynamicSheetToken { get; set; }

        public string Webhooks { get; set; }

        public Guid? ParentAppId { get; set; }

        public bool? DisableOfflineMode { get; set; }
    }
}
