using System;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using cyrolin.Core.Controls;
using cyrolin.Core.Converters;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// Builds the grid column of a list column: images show as images, every other column as the
    /// text its cells show, over their background colour. The column is named after the column's
    /// values, which the grid sorts and hides it by.
    /// </summary>
    public class GridColumnBuilder
    {
        private readonly ColumnInformation _column;
        private readonly GridListConfig _config;

        public GridColumnBuilder(ColumnInformation column, GridListConfig config)
        {
            _column = column ?? throw new ArgumentNullException(nameof(column));
            _config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public GridColumn Build()
        {
            if (_column.Type == ColumnType.Image)
            {
                return new ImageGridColumn(_column) { MappingName = _column.MappingName };
            }

            var column = _column;
            var textColor = _config.GridRowForegroundColor?.ToColor();
            var backgroundColorConverter = new ElementColorConverter();
            return new GridTemplateColumn
            {
                MappingName = column.MappingName,
                CellTemplate = new DataTemplate(() =>
                {
                    var label = new Label
                    {
                        Padding = new Thickness(8, 0),
                        VerticalTextAlignment = TextAlignment.Center,
                        LineBreakMode = LineBreakMode.TailTruncation,
                    };
                    if (textColor != null)
                    {
                        label.TextColor = textColor.Value;
                    }

                    label.SetBinding(Label.TextProperty, column.DisplayTextBinding);
                    label.SetBinding(VisualElement.BackgroundColorProperty, new Binding(column.BackgroundColorBinding, converter: backgroundColorConverter));
                    return label;
                }),
            };
        }
    }
}
