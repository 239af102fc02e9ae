/*
 * Adds grid-list layout and color settings to the shared list settings, each read from Definitions
 * on every access and converted to a flag, number, enum, color or text. It also contributes the
 * group column to the column indexes the base class gathers.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class GridListConfig : ListConfig
	{
		public bool? AllowLineBreak => Definitions["allowlinebreak"].ToBool();

		public bool? CollapseGroups => Definitions["gridcollapsegroups"].ToBool();

		public int? FrozenRowsCount => Definitions["frozenrowscount"].ToInt();

		public int? FrozenColumnsCount => Definitions["frozencolumnscount"].ToInt();

		/// <summary>
		/// Held as text, unlike the integer category column of card lists; it becomes an index only
		/// when parsed in AddAdditionalColumns.
		/// </summary>
		public string GroupColumn => Definitions["groupcolumn"].ToString();

		public bool? HorizontalScrolling => Definitions["horizontalscrolling"].ToBool();

		public bool? ShowColumnHeader => Definitions["showcolumnheader"].ToBool();

		public double? RowHeight => Definitions["gridrowheight"].ToDouble();

		public GridLines? Lines => Definitions["GridLines"].ToEnum<GridLines>();

		/// <summary>
		/// Reads the same "gridtheme" key as ListConfig.Theme, so both return the same string.
		/// </summary>
		public string GridTheme => Definitions["gridtheme"].ToString();

		public ElementColor? GridRowBackgroundColor => Definitions["GridRowBackgroundColor"].ToColor();

		public ElementColor? GridRowForegroundColor => Definitions["GridRowForegroundColor"].ToColor();

		public ElementColor? GridAlternateRowBackgroundColor => Definitions["GridAlternateRowBackgroundColor"].ToColor();

		public ElementColor? GridSelectionBackgroundColor => Definitions["GridSelectionBackgroundColor"].ToColor();

		public ElementColor? GridSelectionForegroundColor => Definitions["GridSelectionForegroundColor"].ToColor();

		public ElementColor? GridHeaderBackgroundColor => Definitions["GridHeaderBackgroundColor"].ToColor();

		public ElementColor? GridHeaderForegroundColor => Definitions["GridHeaderForegroundColor"].ToColor();

		public ElementColor? GridGroupBackgroundColor => Definitions["GridGroupBackgroundColor"].ToColor();

		public ElementColor? GridGroupForegroundColor => Definitions["GridGroupForegroundColor"].ToColor();

		public GridListConfig(AppExcelContentItem xml)
			: base(xml)
		{ }

		protected override void AddAdditionalColumns(List<int?> columns)
		{
			base.AddAdditionalColumns(columns);
			// Calling the base first keeps the sort, id and location columns in the list; any null
			// added here is dropped by GetAllColumnIndexes.
			columns.Add(GroupColumn.ParseIndex());
		}
	}
}
