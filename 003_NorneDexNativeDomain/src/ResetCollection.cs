using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// An observable collection whose content is replaced as a whole, with a single Reset
    /// notification instead of one per item.
    /// </summary>
    public class ResetCollection<T> : ObservableCollection<T>
    {
        public ResetCollection()
        {
        }

        /// <summary>
        /// A null sequence gives an empty collection.
        /// </summary>
        public ResetCollection(IEnumerable<T> items)
            : base(items ?? Enumerable.Empty<T>())
        {
        }

        /// <summary>
        /// Replaces the content with the given items. With skipIfEqual, nothing changes and nothing is
        /// raised when the items equal the current content in the same order.
        /// </summary>
        public void Reset(IEnumerable<T> items, bool skipIfEqual = false)
        {
            var newItems = items?.ToList() ?? new List<T>();
            if (skipIfEqual && this.SequenceEqual(newItems))
            {
                return;
            }

            Items.Clear();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
