/*
 * Accepts a spreadsheet either as raw bytes or as a URL, and checks through IValidatableObject
 * that exactly one is given. An empty byte array still counts as given, while an empty or
 * whitespace-only URL counts as missing.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NorneDex.Shared.DTO.Util;

namespace NorneDex.Shared.DTO.Wizard
{
    public class ValidateSpreadsheetRequest : IValidatableObject
    {
        public byte[] Spreadsheet { get; set; }

        public string SpreadsheetUrl { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Spreadsheet == null && string.IsNullOrWhiteSpace(SpreadsheetUrl))
            {
                yield return new ValidationResult(
                    $"Neither {nameof(Spreadsheet)} nor {nameof(SpreadsheetUrl)} was passed."
                );
            }

            // Both given yields this error and neither yields the first, so at most one result is
            // produced.
            if (Spreadsheet != null && !string.IsNullOrWhiteSpace(SpreadsheetUrl))
            {
                yield return new ValidationResult(
                    string.Format(
                        $"Pass either a {nameof(Spreadsheet)} or a {nameof(SpreadsheetUrl)}, not both."
                    )
                );
            }
        }
    }
}
