/*
 * Null-aware conversions between typed values and XML attribute text, used by the string twin
 * properties of the model. Null maps to null in both directions; other values go through
 * XmlConvert, and enums are written as lower-case member names.
 */
using System;
using System.Xml;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Serialization
{
    public static class ConfigXmlConvert
    {
        /// <summary>
        /// When true, ToEnum throws on an unknown name even when the caller asked it to ignore
        /// errors.
        /// </summary>
        public static bool StrictMode { get; set; }

        public static T? ToEnum<T>(string s, bool ignoreErrors = false) where T : struct
        {
            if (s == null)
                return null;

            // Parsing is case-insensitive, so "Abc" and "abc" give the same member. Numeric text
            // also parses, even for a value with no named member.
            if (Enum.TryParse(s, true, out T value))
                return value;

            // Returns null only when ignoreErrors is true and StrictMode is false; every other
            // failure throws.
            if (ignoreErrors && !StrictMode)
                return null;

            throw new FormatException($"The string '{s}' is not a valid {typeof(T).Name} value.");
        }

        /// <summary>
        /// The parameter is Enum, so a T? argument with no value boxes to null and the method
        /// returns null.
        /// </summary>
        public static string ToString<T>(Enum value) where T : struct
        {
            if (value == null)
                return null;

            return Enum.GetName(typeof(T), value).ToLowerInvariant();
        }

        public static bool? ToBoolean(string s)
        {
            if (s == null)
                return null;

            return XmlConvert.ToBoolean(s);
        }

        public static int? ToInt32(string s)
        {
            if (s == null)
                return null;

            return XmlConvert.ToInt32(s);
        }

        public static double? ToDouble(string s)
        {
            if (s == null)
                return null;

            return XmlConvert.ToDouble(s);
        }

        public static string ToString(bool? value)
        {
            if (!value.HasValue)
                return null;

            return XmlConvert.ToString(value.Value);
        }

        public static string ToString(int? value)
        {
            if (!value.HasValue)
                return null;

            return XmlConvert.ToString(value.Value);
        }

        public static string ToString(double? value)
        {
            if (!value.HasValue)
                return null;

            return XmlConvert.ToString(value.Value);
        }
    }
}
