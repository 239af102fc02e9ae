// Stands in for Syncfusion.Data's SortComparer: the comparer a grid sorts one property's values with.
using System.Collections.Generic;

namespace Syncfusion.Data
{
    public class SortComparer
    {
        public string PropertyName { get; set; }

        public IComparer<object> Comparer { get; set; }
    }
}
