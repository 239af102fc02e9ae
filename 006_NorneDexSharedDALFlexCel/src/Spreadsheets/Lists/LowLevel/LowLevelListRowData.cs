using System.Collections.Generic;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel
{
    /// <summary>
    /// The values of a list row, keyed by zero-based column offset.
    /// </summary>
    public class LowLevelListRowData : Dictionary<int, object>
    {
    }
}
