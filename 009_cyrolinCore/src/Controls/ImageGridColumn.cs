/*
 * Defines a grid template column that shows each row's value as an image. The constructor rejects
 * null column information, then builds a cell template whose CachedImage source uses the column's
 * display-text binding.
 */
using System;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using cyrolin.Core.Controls.Fields;
using FFImageLoading.Forms;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace cyrolin.Core.Controls
{
    public class ImageGridColumn : GridTemplateColumn
    {
        public ColumnType ColumnType => ColumnType.Image;

        public ImageGridColumn(ColumnInformation columnInformation)
        {
            if (columnInformation == null)
            {
                throw new ArgumentNullException(nameof(columnInformation));
            }

            // The template factory runs for each created cell, so every cell gets its own image
            // view bound to its own row.
            CellTemplate = new DataTemplate(() =>
            {
                var image = new CachedImage();

                image.SetBinding(CachedImage.SourceProperty, columnInformation.DisplayTextBinding);

                return image;
            });
        }
    }
}
