using System.Collections.Generic;

namespace NorneDex.Native.Application.ViewModels.Lists
{
    /// <summary>
    /// The list is itself the group's items; Items returns this same instance, not a copy.
    /// </summary>
    public class GroupedItemsList<THeader, TItem> : List<TItem>
    {
        public THeader Header { get; set; }
        public List<TItem> Items => this;
    }
}
