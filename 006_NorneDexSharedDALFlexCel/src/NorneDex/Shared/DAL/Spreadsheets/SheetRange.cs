using System.Collections.Generic;

namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// A block of cells on one sheet: its top-left cell and its width and height in cells.
    /// </summary>
    public struct SheetRange
    {
        public SheetRange(SheetCell location, int width, int height)
        {
            Location = location;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The block from start to end, both included.
        /// </summary>
        public SheetRange(SheetCell start, SheetCell end)
            : this(start, end.Column - start.Column + 1, end.Row - start.Row + 1)
        {
        }

        public SheetCell Location { get; }

        public int Width { get; }

        public int Height { get; }

        public bool IsCell => Width == 1 && Height == 1;

        /// <summary>
        /// The bottom-right cell.
        /// </summary>
        public SheetCell GetEnd()
        {
            return Location.Shift(0, Width - 1, Height - 1);
        }

        /// <summary>
        /// The cells row by row, each row from left to right.
        /// </summary>
        public IEnumerable<SheetCell> Enumerate()
        {
            for (int row = 0; row < Height; row++)
            {
                for (int column = 0; column < Width; column++)
                {
                    yield return Location.Shift(0, column, row);
                }
            }
        }

        /// <summary>
        /// A copy with the given parts replaced; parts left null stay as they are.
        /// </summary>
        public SheetRange With(SheetCell? location = null, int? width = null, int? height = null)
        {
            return new SheetRange(location ?? Location, width ?? Width, height ?? Height);
        }

        /// <summary>
        /// The same block moved by the given number of sheets, columns and rows.
        /// </summary>
        public SheetRange Shift(int sheet, int column, int row)
        {
            return new SheetRange(Location.Shift(sheet, column, row), Width, Height);
        }

        /// <summary>
        /// The block grown by the given number of columns and rows, at the right and at the bottom.
        /// </summary>
        public SheetRange Increase(int width = 0, int height = 0)
        {
            return new SheetRange(Location, Width + width, Height + height);
        }
    }
}
