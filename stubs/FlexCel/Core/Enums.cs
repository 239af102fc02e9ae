// Stands in for FlexCel's FlexCel.Core enumerations that the product names (insert and copy modes, file formats,
// recalculation modes).
namespace FlexCel.Core
{
    /// <summary>
    /// How cells move when a range is inserted or deleted: ShiftRangeDown moves the cells in the range's columns only
    /// (see ExcelFile.ShiftCells).
    /// </summary>
    public enum TFlxInsertMode
    {
        ShiftRangeDown
    }

    /// <summary>
    /// What InsertAndCopyRange copies into the inserted cells.
    /// </summary>
    public enum TRangeCopyMode
    {
        All
    }

    /// <summary>
    /// File formats. Automatic means the format the workbook was opened or created in.
    /// </summary>
    public enum TFileFormats
    {
        Automatic,
        Xlsx,
        Text
    }

    /// <summary>
    /// When the workbook is recalculated on its own. Manual leaves it to explicit Recalc calls; a workbook whose mode
    /// is not set recalculates before it is saved.
    /// </summary>
    public enum TRecalcMode
    {
        Manual = 1
    }
}
