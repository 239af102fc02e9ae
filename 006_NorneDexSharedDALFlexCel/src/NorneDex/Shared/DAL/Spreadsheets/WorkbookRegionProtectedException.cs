using System;

namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// Thrown when a change would touch cells that the sheet's protection locks.
    /// </summary>
    public class WorkbookRegionProtectedException : Exception
    {
        public WorkbookRegionProtectedException() : base("The cells are protected") { }
    }
}
