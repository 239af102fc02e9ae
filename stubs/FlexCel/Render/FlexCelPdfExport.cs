// Stands in for FlexCel.Render's FlexCelPdfExport, which renders a sheet to PDF. The stand-in writes the texts that
// the active sheet's cells show (its print area, else its used range) in a plain grid onto PDF pages with
// PdfSharpCore, and calls the page hook before each page is filled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.Core;
using FlexCel.Pdf;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace FlexCel.Render
{
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(PdfWriter file)
        {
            File = file;
        }

        /// <summary>
        /// The page being written.
        /// </summary>
        public PdfWriter File { get; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>
    /// Writes the active sheet as PDF. Cells show their formatted text in a 10 point font, left-aligned, running on
    /// over empty cells to the right and cut at the next filled one, on A4 pages; columns that don't fit the width go on further pages. Fonts, colours, borders,
    /// merged cells, images and page setup are not rendered. FontMapping and FallbackFonts are kept but not used.
    /// </summary>
    public class FlexCelPdfExport : IDisposable
    {
        private const string FontName = "Arial";
        private const float FontSize = 10;
        private const double Margin = 36;

        private readonly ExcelFile _file;

        public FlexCelPdfExport(ExcelFile file)
        {
            _file = file ?? throw new ArgumentNullException(nameof(file));
        }

        public TFontMapping FontMapping { get; set; }

        public string FallbackFonts { get; set; } = string.Empty;

        public event PageEventHandler BeforeGeneratePage;

        public event GetFontDataEventHandler GetFontData;

        public void Export(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            var font = TUIFont.Create(FontName, FontSize);
            var fontData = new GetFontDataEventArgs(font);
            GetFontData?.Invoke(this, fontData);
            if (fontData.FontData != null) font = TUIFont.Create(StandInFontResolver.Instance.Register(FontName, fontData.FontData), FontSize);

            int sheet = _file.ActiveSheet;
            var area = _file.GetNamedRange(TXlsNamedRange.GetInternalName(InternalNameRange.Print_Area), sheet)
                ?? (TXlsCellRange)new TXlsCellRange(1, 1, Math.Max(1, _file.RowCount), Math.Max(1, _file.GetColCount(sheet, false)));

            var document = new PdfDocument();
            var pageSize = PageSizeConverter.ToSize(PageSize.A4);
            double printableWidth = pageSize.Width - 2 * Margin;
            var brush = PdfWriter.ToXBrush(TUISolidBrush.Create(TUIColor.FromArgb(0, 0, 0)));

            foreach (var columns in ColumnGroups(area, printableWidth))
            {
                XGraphics graphics = null;
                double y = double.MaxValue;
                for (int row = area.Top; row <= area.Bottom; row++)
                {
                    double height = Math.Max(_file.GetRowHeightInPoints(sheet, row), FontSize * 1.4);
                    if (graphics == null || y + height > pageSize.Height - Margin)
                    {
                        graphics?.Dispose();
                        graphics = StartPage(document);
                        y = Margin;
                    }
                    double x = Margin;
                    var texts = columns.ConvertAll(c => _file.GetStringFromCell(row, c.Item1).Value);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        var text = texts[i];
                        if (text.Length > 0)
                        {
                            // Text runs on over empty cells to its right, and is cut at the next filled one.
                            int next = i + 1;
                            while (next < columns.Count && texts[next].Length == 0) next++;
                            double room = next < columns.Count ? columns.GetRange(i, next - i).Sum(c => c.Item2) : pageSize.Width - Margin - x;
                            var xFont = PdfWriter.ToXFont(font, text, XFontStyle.Regular);
                            while (text.Length > 1 && graphics.MeasureString(text, xFont).Width > room - 2) text = text.Substring(0, text.Length - 1);
                            graphics.DrawString(text, xFont, brush, x + 1, y + height - FontSize * 0.35);
                        }
                        x += columns[i].Item2;
                    }
                    y += height;
                }
                graphics?.Dispose();
            }
            if (document.PageCount == 0)
            {
                StartPage(document).Dispose();
            }
            document.Save(stream, false);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Adds an A4 page and lets BeforeGeneratePage draw on it first; gives the page's graphics.
        /// </summary>
        private XGraphics StartPage(PdfDocument document)
        {
            var page = document.AddPage();
            page.Size = PageSize.A4;
            var graphics = XGraphics.FromPdfPage(page);
            BeforeGeneratePage?.Invoke(this, new PageEventArgs(new PdfWriter(page, graphics)));
            return graphics;
        }

        /// <summary>
        /// Splits the area's columns into groups that fit the printable width, each column with its width in points.
        /// </summary>
        private IEnumerable<List<(int, double)>> ColumnGroups(TXlsCellRange area, double printableWidth)
        {
            var group = new List<(int, double)>();
            double used = 0;
            for (int col = area.Left; col <= area.Right; col++)
            {
                double width = Math.Min(_file.GetColumnWidthInPoints(_file.ActiveSheet, col), printableWidth);
                if (group.Count > 0 && used + width > printableWidth)
                {
                    yield return group;
                    group = new List<(int, double)>();
                    used = 0;
                }
                group.Add((col, width));
                used += width;
            }
            if (group.Count > 0) yield return group;
        }
    }
}
