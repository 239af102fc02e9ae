/*
 * Accepts a value only if it equals an entry of ValidValues by Equals, so a boxed 5 does not match
 * 5.0; NullValid is true only when the list contains null.
 */
using System;
using System.Linq;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class PickListValidator : IPickListValidator
{
    public object[] ValidValues { get; }
    public bool NullValid => ValidValues.Contains(null);

    public PickListValidator(object[] validValues)
    {
        ValidValues = validValues ?? throw new ArgumentNullException(nameof(validValues));
    }

    public bool Validate(object value)
    {
        return ValidValues.Contains(value);
    }
}
