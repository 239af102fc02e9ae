/*
 * Wraps a caller-supplied predicate as a validator; Validate passes each value, null included,
 * straight to it and returns its answer.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets.Validation;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;

public class CustomValidator : IValidator
{
    private readonly Func<object, bool> _validator;

    public CustomValidator(Func<object, bool> validationFunction)
    {
        _validator = validationFunction ?? throw new ArgumentNullException(nameof(validationFunction));
    }

    public bool Validate(object value) => _validator.Invoke(value);
}
