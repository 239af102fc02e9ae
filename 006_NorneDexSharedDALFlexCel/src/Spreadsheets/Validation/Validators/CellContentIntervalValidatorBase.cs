/*
 * Base for validators that turn a cell value into an interval type and check it against a fixed
 * interval. Validate returns NullValid for null and false for values that are not TData. Any other
 * value is converted by the subclass's TDataToTIntervalData before ValidInterval.Within is called.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets.Validation;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public abstract class CellContentIntervalValidatorBase<TData, TIntervalData> : ICellContentIntervalValidator<TData, TIntervalData>
{
    public CellContentIntervalValidatorBase(Interval<TIntervalData> validInterval, bool nullValid)
    {
        ValidInterval = validInterval ?? throw new ArgumentNullException(nameof(validInterval));
        NullValid = nullValid;
    }

    public Interval<TIntervalData> ValidInterval { get; }
    public bool NullValid { get; }

    public bool Validate(object value)
    {
        if (value == null)
        {
            return NullValid;
        }

        if (value is not TData td)
        {
            return false;
        }

        var tInterval = TDataToTIntervalData(td);
        return ValidInterval.Within(tInterval);
    }

    /// <summary>
    /// Boxing a null nullable yields null, so a null int? reaches the NullValid branch.
    /// </summary>
    public bool Validate(TData value)
        => Validate(value as object);

    protected abstract TIntervalData TDataToTIntervalData(TData value);
}
