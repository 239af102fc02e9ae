using System;
using NorneDex.Native.Application.Themes;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using Syncfusion.SfDataGrid.XForms;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// The style of a list's grid, made from the list's configuration and its theme.
    /// </summary>
    public class ConfigGridStyle : DataGridStyle
    {
        public ConfigGridStyle(GridListConfig config, GridTheme theme)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));
            if (theme == null) throw new ArgumentNullException(nameof(theme));
        }
    }
}
