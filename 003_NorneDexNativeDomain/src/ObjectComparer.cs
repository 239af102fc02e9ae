/*
 * Gives a single ordering and equality for arbitrary objects, so values of mixed types can be
 * sorted, looked up and hashed together. Compare puts nulls first, then strings, then other values
 * grouped by type name. Within one type it uses IComparable, or else the ToString text. Strings
 * are case-insensitive in all three methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NorneDex.Native.Domain
{
    public class ObjectComparer : IComparer<object>, IEqualityComparer<object>
    {
        public static ObjectComparer Default { get; } = new ObjectComparer();

        public int Compare(object x, object y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;

            }

            // Ordinal, case-insensitive: "abc" and "ABC" compare as 0.
            if (x is string x_string && y is string y_string)
            {
                return StringComparer.OrdinalIgnoreCase.Compare(x_string, y_string);
            }

            if (x is string)
            {
                return -1;
            }

            if (y is string)
            {
                return 1;

            }

            // Different non-string types order by type name, so a Double sorts before an Int32
            // whatever their values.
            if (x.GetType() != y.GetType())
            {
                return StringComparer.OrdinalIgnoreCase.Compare(x.GetType().Name, y.GetType().Name);

            }

            if (x is IComparable xComparable && y is IComparable yComparable)
            {
                return Comparer<object>.Default.Compare(x, y);
            }

            // Values of the same type that are not IComparable order by their text.
            return StringComparer.OrdinalIgnoreCase.Compare(x.ToString(), y.ToString());
        }

        public bool Equals(object x, object y)
        {
            if (x is string x_string && y is string y_string)
            {
                return StringComparer.OrdinalIgnoreCase.Equals(x_string, y_string);
            }

            return EqualityComparer<object>.Default.Equals(x, y);

        }

        /// <summary>
        /// Strings hash case-insensitively, matching Equals, so "A" and "a" land in the same
        /// bucket.
        /// </summary>
        public int GetHashCode(object obj)
        {
            if (obj is string obj_string)
            {
                return StringComparer.OrdinalIgnoreCase.GetHashCode(obj_string);
            }

            return EqualityComparer<object>.Default.GetHashCode(obj);
        }
    }
}
