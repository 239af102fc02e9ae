/*
 * Checks NodaTime LocalTime cell values against a time interval; the base answers null with
 * NullValid before this unwrapping conversion runs.
 */
using System;
using NodaTime;
using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class TimeValidator : CellContentIntervalValidatorBase<LocalTime?, LocalTime>, ITimeValidator
{
    public TimeValidator(Interval<LocalTime> validInterval, bool nullValid) : base(validInterval, nullValid)
    {
    }

    protected override LocalTime TDataToTIntervalData(LocalTime? value) =>
        value ?? throw new ArgumentNullException(nameof(value));
}
