using System.ComponentModel;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace cyrolin.Core.Controls
{
    public static class SortOrderExtensions
    {
        /// <summary>
        /// The data grid's sort direction for a configured sort order.
        /// </summary>
        public static ListSortDirection ToSFData(this SortOrder sortOrder)
        {
            return sortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }
    }
}
