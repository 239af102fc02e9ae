/*
 * Checks NodaTime LocalDateTime cell values against an interval; the conversion just unwraps the
 * nullable, since the base Validate already answers null with NullValid.
 */
using System;
using NodaTime;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class DateTimeValidator : CellContentIntervalValidatorBase<LocalDateTime?, LocalDateTime>, IDateTimeValidator
{
    public DateTimeValidator(Interval<LocalDateTime> validInterval, bool nullValid) : base(validInterval, nullValid)
    {
    }

    protected override LocalDateTime TDataToTIntervalData(LocalDateTime? value)
        => value ?? throw new ArgumentNullException(nameof(value));
}
