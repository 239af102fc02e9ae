/*
 * Checks int cell values by widening them to double, so 7 is tested as 7.0; a boxed long or double
 * fails the type check.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class WholeNumberValidator : CellContentIntervalValidatorBase<int?, double>, IWholeNumberValidator
{
    public WholeNumberValidator(Interval<double> validInterval, bool nullValid) : base(validInterval, nullValid)
    {
    }

    protected override double TDataToTIntervalData(int? value) =>
        value ?? throw new ArgumentNullException(nameof(value));
}
