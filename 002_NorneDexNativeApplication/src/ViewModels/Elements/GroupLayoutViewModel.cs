/*
 * Sets up a layout group with a name, column spacing and separator color taken from the config. It
 * defaults to a spacing of 1 and a transparent separator. The group always has a transparent
 * background and no shadow.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.GroupLayout;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class GroupLayoutViewModel : ElementViewModel<GroupLayoutConfig, ElementDefaults>
    {
        public string Name { get; }

        public double ColumnSpacing { get; }

        public ElementColor SeparatorColor { get; }

        public GroupLayoutViewModel(CoreElementContext<GroupLayoutConfig, ElementDefaults> context, IXlsManager xls, string name) : base(context, xls)
        {
            Name = name;
            ColumnSpacing = Config.ColumnSpacing ?? 1;
            SeparatorColor = Config.SeparatorColor ?? ElementColor.Transparent;

            // Overrides the base styling so the group shows no background or shadow of its own.
            BackgroundColor = ElementColor.Transparent;
            HasShadow = false;
        }
    }
}
