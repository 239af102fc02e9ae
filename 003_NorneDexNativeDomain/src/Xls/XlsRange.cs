/*
 * Describes a rectangular block of cells from a top-left XlsCell with a non-negative width and
 * height. It lazily yields every cell in the block, all on the same sheet.
 */
using System;
using System.Collections.Generic;

namespace NorneDex.Native.Domain.Xls
{
    public struct XlsRange
    {
        public XlsCell Location { get; }
        public int Width { get; }
        public int Height { get; }

        public XlsRange(XlsCell location, int width, int height)
        {
            // Zero is allowed for either size and produces an empty enumeration; only negative
            // sizes throw.
            if (width < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }
            if (height < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            Location = location;
            Width = width;
            Height = height;
        }

        public IEnumerable<XlsCell> Enumerate()
        {
            if (Width == 0 || Height == 0)
            {
                yield break;
            }

            // A single-column range walks straight down. For example, sheet 1, column 2, row 3
            // with height 3 yields rows 3, 4 and 5 in column 2.
            if (Width == 1)
            {
                for (var i = 0; i < Height; i++)
                {
                    yield return new XlsCell(Location.Sheet, Location.Column, Location.Row + i);
                }

                yield break;
            }

            // Any range wider than one is walked row by row, each row from left to right,
            // so a 3x2 range yields 6 cells.
            for (var j = 0; j < Height; j++)
            {
                for (var i = 0; i < Width; i++)
                {
                    yield return new XlsCell(Location.Sheet, Location.Column + i, Location.Row + j);
                }
            }
        }
    }
}
