// Stands in for FlexCel's ExcelFile image members: the images of the active sheet, found by their shape name,
// added at a block of cells or deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    public abstract partial class ExcelFile
    {
        /// <summary>
        /// The number of images on the active sheet.
        /// </summary>
        public int ObjectCount => Pictures().Count;

        /// <summary>
        /// The shape name of image objectIndex (1-based) on the active sheet.
        /// </summary>
        public string GetObjectName(int objectIndex)
        {
            switch (Pictures()[objectIndex - 1])
            {
                case XSSFPicture xssfPicture:
                    return xssfPicture.Name;
                case HSSFPicture hssfPicture:
                    return hssfPicture.Name;
                default:
                    return null;
            }
        }

        public void DeleteObject(int objectIndex)
        {
            switch (Pictures()[objectIndex - 1])
            {
                case XSSFPicture xssfPicture:
                    ((XSSFDrawing)GetSheet(ActiveSheet).DrawingPatriarch).GetCTDrawing().CellAnchors.Remove(xssfPicture.cellanchor);
                    break;
                case HSSFPicture hssfPicture:
                    ((HSSFPatriarch)GetSheet(ActiveSheet).DrawingPatriarch).RemoveShape(hssfPicture);
                    break;
            }
            MarkChanged();
        }

        /// <summary>
        /// Adds a PNG, JPEG, GIF or BMP image on the active sheet over the anchor's cells, with the given shape name.
        /// </summary>
        public void AddImage(byte[] data, TImageProperties imageProperties)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            var sheet = GetSheet(ActiveSheet);
            var drawing = sheet.CreateDrawingPatriarch();
            int pictureIndex = Workbook.AddPicture(data, PictureTypeOf(data));
            var anchor = imageProperties.Anchor;
            var clientAnchor = drawing.CreateAnchor(0, 0, 0, 0, anchor.Col1 - 1, anchor.Row1 - 1, anchor.Col2, anchor.Row2);
            var picture = drawing.CreatePicture(clientAnchor, pictureIndex);
            switch (picture)
            {
                case XSSFPicture xssfPicture:
                    xssfPicture.Name = imageProperties.ShapeName;
                    break;
                case HSSFPicture hssfPicture:
                    hssfPicture.Name = imageProperties.ShapeName;
                    break;
            }
            MarkChanged();
        }

        private IList<object> Pictures()
        {
            var drawing = GetSheet(ActiveSheet).DrawingPatriarch;
            switch (drawing)
            {
                case XSSFDrawing xssfDrawing:
                    return xssfDrawing.GetShapes().OfType<XSSFPicture>().Cast<object>().ToList();
                case HSSFPatriarch hssfPatriarch:
                    return hssfPatriarch.GetShapes().OfType<HSSFPicture>().Cast<object>().ToList();
                default:
                    return new List<object>();
            }
        }

        private static PictureType PictureTypeOf(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) return PictureType.JPEG;
            if (data.Length > 3 && data[0] == 'G' && data[1] == 'I' && data[2] == 'F') return PictureType.GIF;
            if (data.Length > 2 && data[0] == 'B' && data[1] == 'M') return PictureType.BMP;
            return PictureType.PNG;
        }
    }
}
