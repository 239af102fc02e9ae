using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NorneDex.Shared.DAL.Configuration.DefinitionsModel
{
    /// <summary>
    /// One setting value of a "name=value" definitions string, read as the type the caller asks
    /// for. A missing value, or one that does not read as that type, gives null.
    /// </summary>
    public struct DefinitionValue
    {
        private const char ListSeparator = ',';

        /// <summary>
        /// The value of a setting that is not there.
        /// </summary>
        public static readonly DefinitionValue Empty = new DefinitionValue(null, null);

        public DefinitionValue(string rawValue, string rawName)
        {
            RawValue = rawValue;
            RawName = rawName;
        }

        /// <summary>
        /// The text after the '=', as written.
        /// </summary>
        public string RawValue { get; }

        /// <summary>
        /// The setting name, used in error messages; a part of a value carries the whole
        /// setting's name plus its position, e.g. "locationcolumns[1]".
        /// </summary>
        public string RawName { get; }

        public static DefinitionValue FromRawValue(string rawValue)
        {
            return new DefinitionValue(rawValue, null);
        }

        /// <summary>
        /// The value as written; null when the setting is missing.
        /// </summary>
        public override string ToString()
        {
            return RawValue;
        }

        /// <summary>
        /// "true" or "false" in any casing.
        /// </summary>
        public bool? ToBool()
        {
            return bool.TryParse(RawValue, out var value) ? value : (bool?)null;
        }

        public int? ToInt()
        {
            return int.TryParse(RawValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : (int?)null;
        }

        /// <summary>
        /// Invariant form, for example "8.5".
        /// </summary>
        public double? ToDouble()
        {
            return double.TryParse(RawValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : (double?)null;
        }

        /// <summary>
        /// A member name in any casing, for example "aspectfill".
        /// </summary>
        public T? ToEnum<T>() where T : struct
        {
            return Enum.TryParse(RawValue, true, out T value) && Enum.IsDefined(typeof(T), value) ? value : (T?)null;
        }

        /// <summary>
        /// A hex colour such as "#FF0000" or "#80FF0000" (alpha first).
        /// </summary>
        public ElementColor? ToColor()
        {
            return ElementColor.TryFromHex(RawValue, out var color) ? color : (ElementColor?)null;
        }

        /// <summary>
        /// "auto", "unlimited", "*" or "2*" (star), "50%" (percent), or a number (absolute).
        /// </summary>
        public ElementLength? ToLength()
        {
            var text = RawValue?.Trim();
            if (string.IsNullOrEmpty(text))
                return null;

            if (string.Equals(text, "auto", StringComparison.OrdinalIgnoreCase))
                return ElementLength.Auto;

            if (string.Equals(text, "unlimited", StringComparison.OrdinalIgnoreCase))
                return new ElementLength(0, ElementUnitType.Unlimited);

            var type = ElementUnitType.Absolute;
            if (text.EndsWith("*"))
            {
                type = ElementUnitType.Star;
                text = text.Substring(0, text.Length - 1);
                if (text.Length == 0)
                    return ElementLength.Star;
            }
            else if (text.EndsWith("%"))
            {
                type = ElementUnitType.Percent;
                text = text.Substring(0, text.Length - 1);
            }

            return FromRawValue(text).ToDouble() is double value ? new ElementLength(value, type) : (ElementLength?)null;
        }

        /// <summary>
        /// One number for all sides, two for horizontal and vertical, or four for left, top, right
        /// and bottom, separated by commas.
        /// </summary>
        public ElementThickness? ToThickness()
        {
            var values = ToList(x => x.ToDouble());
            if (values == null || values.Any(x => x == null))
                return null;

            switch (values.Count)
            {
                case 1:
                    return new ElementThickness(values[0].Value);
                case 2:
                    return new ElementThickness(values[0].Value, values[1].Value);
                case 4:
                    return new ElementThickness(values[0].Value, values[1].Value, values[2].Value, values[3].Value);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts each comma-separated part; null when the setting is missing.
        /// </summary>
        public List<T> ToList<T>(Func<DefinitionValue, T> converter)
        {
            return Split(ListSeparator)?.Select(converter).ToList();
        }

        /// <summary>
        /// Converts each comma-separated part, read as a colon-separated object; null when the
        /// setting is missing.
        /// </summary>
        public List<T> ToObjects<T>(Func<DefinitionObject, T> converter)
        {
            return ToList(x => converter(DefinitionObject.Parse(x)));
        }

        /// <summary>
        /// The parts between separators, each named after this value and its position; null when
        /// the setting is missing.
        /// </summary>
        public List<DefinitionValue> Split(char separator)
        {
            var value = this;
            return RawValue?.Split(separator).Select((x, i) => value.CreateNewValue(x, i)).ToList();
        }

        /// <summary>
        /// A value standing at the given position inside this one.
        /// </summary>
        public DefinitionValue CreateNewValue(string rawValue, int index)
        {
            return new DefinitionValue(rawValue, $"{RawName}[{index}]");
        }

        public InvalidDefinitionException CreateParseException()
        {
            return new InvalidDefinitionException($"The value '{RawValue}' of definition '{RawName}' is not valid.");
        }

        public static implicit operator DefinitionValue(string value)
        {
            return FromRawValue(value);
        }

        public static implicit operator DefinitionValue(bool? value)
        {
            return FromRawValue(value.HasValue ? (value.Value ? "true" : "false") : null);
        }

        public static implicit operator DefinitionValue(double? value)
        {
            return FromRawValue(value?.ToString("R", CultureInfo.InvariantCulture));
        }

        public static implicit operator DefinitionValue(ElementColor? value)
        {
            return FromRawValue(value.HasValue ? $"#{value.Value.A:X2}{value.Value.R:X2}{value.Value.G:X2}{value.Value.B:X2}" : null);
        }
    }
}
