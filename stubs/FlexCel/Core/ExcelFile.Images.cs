// Stands in for FlexCel's ExcelFile image members: the images of the active sheet, found by their shape name,
// added at a block of cells or deleted. ImageSharp tells a picture's format from its bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;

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
            var format = Image.DetectFormat(data);
            if (format == JpegFormat.Instance) return PictureType.JPEG;
            if (format == GifFormat.Instance) return PictureType.GIF;
            if (format == BmpFormat.Instance) return PictureType.BMP;
            return PictureType.PNG;
        }
    }
}
