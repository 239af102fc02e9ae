using System.Collections.Generic;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists
{
    /// <summary>
    /// A list on a sheet, read and changed row by row with values keyed by column id.
    /// </summary>
    public interface IListAdapter : IEnumerable<ListRowData>
    {
    }
}
