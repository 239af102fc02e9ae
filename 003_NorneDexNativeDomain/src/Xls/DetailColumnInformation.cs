/*
 * Describes one configured column as the detail view needs it. It keeps the column's config and
 * list adapter, derives a zero-based adapter index, and picks a column type, with map as a special
 * case. It also resolves the header text, where a detail caption takes precedence.
 */
using System;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets.Lists;

namespace NorneDex.Native.Domain.Xls
{
    public class DetailColumnInformation
    {
        public AppColumn Config { get; }

        public IListAdapter2 ListAdapter { get; }

        public int? AdapterIndex { get; }

        public ColumnType Type { get; }

        public ColumnPermissions Permissions { get; }

        public string DefaultValueCell { get; }

        public DetailColumnInformation(AppColumn column, IListAdapter2 listAdapter)
        {
            Config = column ?? throw new ArgumentNullException(nameof(column));
            ListAdapter = listAdapter ?? throw new ArgumentNullException(nameof(listAdapter));

            if (column.ParseIndex() is int index)
            {
                // Reverse the offset that was applied in AdaptersService.GetAdapterForColumn
                AdapterIndex = index - 1;
            }


            // Column index 'map' is used in the detail view for the map position.
            // E.g. id="00AB" name="map" index="map" ...
            if (column.Index == "map")
            {
                Type = ColumnType.Map;
            }
            else
            {
                // A detail type wins over the list type. If neither parses, the result is
                // default(ColumnType), the enum member with value zero; ColumnInformation throws
                // in that case instead.
                Type = column.ParseDetailType() ?? column.ParseType().GetValueOrDefault();
            }

            Permissions = column.Permissions.GetValueOrDefault();
            DefaultValueCell = column.DefaultValueCell;
        }

        public string GetHeaderText()
        {
            // With DetailCaption "Notes" and Caption "Remarks" the header is "Notes". The
            // adapter's header at AdapterIndex is used only when both captions are null, and the
            // result is null when the column also has no index.
            var header = Config.DetailCaption ?? Config.Caption;

            if (header != null) return header;

            return AdapterIndex != null
                ? ListAdapter.GetHeaderText((int)AdapterIndex)
                : null;
        }
    }
}
