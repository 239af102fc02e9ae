/*
 * Validates double cell values against a double interval; other types, such as a boxed int or
 * decimal, fail the base type check and return false.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class DecimalNumberValidator : CellContentIntervalValidatorBase<double?, double>, IDecimalNumberValidator
{
    public DecimalNumberValidator(Interval<double> validInterval, bool nullValid) : base(validInterval, nullValid)
    {
    }

    protected override double TDataToTIntervalData(double? value)
        => value ?? throw new ArgumentNullException(nameof(value));
}
