using System;
using System.IO;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.ImageManager
{
    /// <summary>
    /// Places images over blocks of cells of an XlsFile, found again by their shape name.
    /// </summary>
    public class XlsImageManager
    {
        private readonly XlsFile _xls;

        public XlsImageManager(XlsFile xls)
        {
            _xls = xls ?? throw new ArgumentNullException(nameof(xls));
        }

        /// <summary>
        /// Removes the images named name from the range's sheet and puts the image over the range under that name.
        /// </summary>
        public void ReplaceImage(string name, SheetRange range, Stream image)
        {
            var data = new MemoryStream();
            image.CopyTo(data);
            using (new XlsFileWorkbook.XlsSheetSwitch(_xls, range.Location.Sheet + 1))
            {
                DeleteImages(name);
                var end = range.GetEnd();
                _xls.AddImage(data.ToArray(), new TImageProperties
                {
                    Anchor = new TClientAnchor(range.Location.Row + 1, range.Location.Column + 1, end.Row + 1, end.Column + 1),
                    ShapeName = name
                });
            }
        }

        /// <summary>
        /// Removes the images named name from the range's sheet.
        /// </summary>
        public void DeleteImage(string name, SheetRange range)
        {
            using (new XlsFileWorkbook.XlsSheetSwitch(_xls, range.Location.Sheet + 1))
            {
                DeleteImages(name);
            }
        }

        private void DeleteImages(string name)
        {
            for (int i = _xls.ObjectCount; i >= 1; i--)
            {
                if (_xls.GetObjectName(i) == name) _xls.DeleteObject(i);
            }
        }
    }
}
