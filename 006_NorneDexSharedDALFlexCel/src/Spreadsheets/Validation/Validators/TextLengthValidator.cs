/*
 * Checks a string's character count, widened to double, against the interval: "abc" becomes 3.0
 * and passes an interval covering 3; non-string values return false.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class TextLengthValidator : CellContentIntervalValidatorBase<string, double>, ITextLengthValidator
{
    public TextLengthValidator(Interval<double> validInterval, bool nullValid) : base(validInterval, nullValid)
    {
    }

    protected override double TDataToTIntervalData(string value) =>
        (value ?? throw new ArgumentNullException(nameof(value))).Length;
}
