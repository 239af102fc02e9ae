/*
 * String-keyed row of object values; the second constructor copies an existing dictionary's
 * entries.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;

public class ListRowData : Dictionary<string, object>
{
    public ListRowData()
    {
    }

    public ListRowData(Dictionary<string, object> dict) : base(dict)
    {
    }
}
