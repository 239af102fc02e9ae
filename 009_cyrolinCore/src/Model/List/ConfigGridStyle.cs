using System;
using NorneDex.Native.Application.Themes;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using Syncfusion.SfDataGrid.XForms;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// The colours of a list's grid: those the list configures, else the theme's background with
    /// a text colour that reads on it.
    /// </summary>
    public class ConfigGridStyle : DataGridStyle
    {
        public ElementColor RecordBackgroundColor { get; }

        public ElementColor RecordForegroundColor { get; }

        public ElementColor AlternatingRowColor { get; }

        public ElementColor SelectionBackgroundColor { get; }

        public ElementColor SelectionForegroundColor { get; }

        public ElementColor HeaderBackgroundColor { get; }

        public ElementColor HeaderForegroundColor { get; }

        public ElementColor CaptionSummaryRowBackgroundColor { get; }

        public ElementColor CaptionSummaryRowForegroundColor { get; }

        public ConfigGridStyle(GridListConfig config, GridTheme theme)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));
            if (theme == null) throw new ArgumentNullException(nameof(theme));

            RecordBackgroundColor = config.GridRowBackgroundColor ?? theme.BackgroundColor;
            RecordForegroundColor = config.GridRowForegroundColor ?? ReadableOn(RecordBackgroundColor);
            AlternatingRowColor = config.GridAlternateRowBackgroundColor ?? RecordBackgroundColor;
            SelectionBackgroundColor = config.GridSelectionBackgroundColor ?? ElementColor.Silver;
            SelectionForegroundColor = config.GridSelectionForegroundColor ?? ReadableOn(SelectionBackgroundColor);
            HeaderBackgroundColor = config.GridHeaderBackgroundColor ?? theme.BackgroundColor;
            HeaderForegroundColor = config.GridHeaderForegroundColor ?? ReadableOn(HeaderBackgroundColor);
            CaptionSummaryRowBackgroundColor = config.GridGroupBackgroundColor ?? HeaderBackgroundColor;
            CaptionSummaryRowForegroundColor = config.GridGroupForegroundColor ?? ReadableOn(CaptionSummaryRowBackgroundColor);
        }

        private static ElementColor ReadableOn(ElementColor background)
        {
            return background.IsBright() ? ElementColor.Black : ElementColor.White;
        }
    }
}
