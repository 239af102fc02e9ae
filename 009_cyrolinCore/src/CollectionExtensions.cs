using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace cyrolin.Core
{
    /// <summary>
    /// Comparisons and searches over sequences and arrays.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Whether both sequences hold equal items in the same order; two nulls are equal, a null
        /// and a sequence are not.
        /// </summary>
        public static bool EnumerableEquals<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first == null || second == null)
            {
                return false;
            }

            return first.SequenceEqual(second);
        }

        /// <summary>
        /// The index of the first item that matches, or -1.
        /// </summary>
        public static int IndexOf<T>(this T[] array, Func<T, bool> predicate)
        {
            if (array == null) throw new ArgumentNullException(nameof(array));
            if (predicate == null) throw new ArgumentNullException(nameof(predicate));

            return Array.FindIndex(array, x => predicate(x));
        }

        /// <summary>
        /// The items sorted by the key in the given order.
        /// </summary>
        public static IOrderedEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector, SortOrder sortOrder)
        {
            return sortOrder == SortOrder.Descending ? source.OrderByDescending(keySelector) : source.OrderBy(keySelector);
        }
    }
}
