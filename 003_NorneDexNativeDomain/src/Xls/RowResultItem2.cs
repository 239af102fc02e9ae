/*
 * Holds one row's results for an adapter index, with typed values, display texts and background
 * colours keyed by target name. Equality and hashing use AdapterIndex alone, so in sets or as
 * dictionary keys, items sharing an index count as duplicates.
 */
using NorneDex.Shared.DAL.Configuration;
using System;
using System.Collections.Generic;

namespace NorneDex.Native.Domain.Xls
{
    public class RowResultItem2 : IEquatable<RowResultItem2>
    {
        public int AdapterIndex { get; }

        public int IResultRowIndex { get; set; }

        public double ColDistance { get; set; }

        public Position ColPosition { get; set; }

        public bool BChecked { get; set; }

        // marked it to suit the case when null
        public Position? Location { get; set; }

        // map from targetName to typed value (object).
        public Dictionary<string, object> NativeValues { get; } = new Dictionary<string, object>();

        // map from targetName to display text
        public Dictionary<string, string> DisplayTexts { get; } = new Dictionary<string, string>();

        // map from targetName to ElementColor
        public Dictionary<string, ElementColor> BackgroundColors { get; } = new Dictionary<string, ElementColor>();

        /// <summary>
        /// AdapterIndex has no setter and is set only here, so an item's equality and hash never
        /// change after construction.
        /// </summary>
        public RowResultItem2(int adapterIndex)
        {
            AdapterIndex = adapterIndex;
        }

        public override bool Equals(object obj)
        {
            // An object of any other type becomes null through the cast, so the result is false.
            return Equals(obj as RowResultItem2);
        }

        /// <summary>
        /// Other properties are ignored, so two items with index 3 but different values are equal.
        /// </summary>
        public bool Equals(RowResultItem2 other)
        {
            return other != null &&
                   AdapterIndex == other.AdapterIndex;
        }

        public override int GetHashCode()
        {
            return 1833188816 + AdapterIndex.GetHashCode();
        }

        /// <summary>
        /// The default comparer treats two nulls as equal and one null as unequal before calling
        /// Equals.
        /// </summary>
        public static bool operator ==(RowResultItem2 left, RowResultItem2 right)
        {
            return EqualityComparer<RowResultItem2>.Default.Equals(left, right);
        }

        public static bool operator !=(RowResultItem2 left, RowResultItem2 right)
        {
            return !(left == right);
        }
    }
}
