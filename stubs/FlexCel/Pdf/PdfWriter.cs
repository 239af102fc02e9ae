// Stands in for FlexCel.Pdf's PdfWriter as a page hook sees it: drawing and measuring text and adding a link on the
// page being written. PdfSharpCore draws.
using System.Drawing;
using FlexCel.Core;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace FlexCel.Pdf
{
    public class PdfWriter
    {
        private readonly PdfPage _page;
        private readonly XGraphics _graphics;

        internal PdfWriter(PdfPage page, XGraphics graphics)
        {
            _page = page;
            _graphics = graphics;
        }

        /// <summary>
        /// True (the default): y is measured in points down from the page's top. False: up from its bottom, as PDF does.
        /// </summary>
        public bool YAxisGrowsDown { get; set; } = true;

        /// <summary>
        /// Draws text with its baseline at (x, y).
        /// </summary>
        public void DrawString(string text, TUIFont font, TUIBrush brush, double x, double y)
        {
            DrawString(text, font, null, brush, x, y);
        }

        public void DrawString(string text, TUIFont font, TUITextDecoration decoration, TUIBrush brush, double x, double y)
        {
            var style = decoration?.Underline == TUIUnderline.Single ? XFontStyle.Underline : XFontStyle.Regular;
            _graphics.DrawString(text, ToXFont(font, text, style), ToXBrush(brush), x, Top(y));
        }

        public SizeF MeasureString(string text, TUIFont font)
        {
            var size = _graphics.MeasureString(text, ToXFont(font, text, XFontStyle.Regular));
            return new SizeF((float)size.Width, (float)size.Height);
        }

        /// <summary>
        /// Makes a rectangle of the page open the url; (x, y) is its corner nearest to where y starts.
        /// </summary>
        public void Hyperlink(double x, double y, double width, double height, string url)
        {
            double pageHeight = _page.Height.Point;
            double bottom = YAxisGrowsDown ? pageHeight - y - height : y;
            _page.AddWebLink(new PdfRectangle(new XPoint(x, bottom), new XPoint(x + width, bottom + height)), url);
        }

        private double Top(double y) => YAxisGrowsDown ? y : _page.Height.Point - y;

        internal static XFont ToXFont(TUIFont font, string text, XFontStyle style)
        {
            StandInFontResolver.Install();
            var encoding = IsWinAnsi(text) ? PdfFontEncoding.WinAnsi : PdfFontEncoding.Unicode;
            return new XFont(font.Name, font.Size, style, new XPdfFontOptions(encoding));
        }

        internal static XBrush ToXBrush(TUIBrush brush)
        {
            var color = brush is TUISolidBrush solid ? solid.Color : TUIColor.FromArgb(0, 0, 0);
            return new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
        }

        private static bool IsWinAnsi(string text)
        {
            foreach (char c in text ?? string.Empty)
            {
                if (c > 0xFF) return false;
            }
            return true;
        }
    }
}
