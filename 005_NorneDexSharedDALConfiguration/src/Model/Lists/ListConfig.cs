/*
 * Reads settings shared by all list elements from Definitions, converting each value on every
 * access, some with a default when the result is null. GetAllColumnIndexes merges Columns with
 * extra indexes from AddAdditionalColumns, the virtual hook that subclasses extend by calling the
 * base first and appending their own index. Positional definition objects become column
 * definitions through ParseListColumn and ParseDetailColumn, whose fields fall back to null
 * instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Migration;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class ListConfig : ElementConfig
	{
		public string Address => Xml.Address;

		/// <summary>
		/// Calls ColumnMigration.GetColumns on each read; nothing is cached in this class.
		/// </summary>
		public List<AppColumn> Columns => ColumnMigration.GetColumns(this);

		public bool StartWithDashboard => Definitions["startwithdashboard"].ToBool() == true;

		public bool ShowDashboardInFunctionMenu => Definitions["showdashboardinfunctionmenu"].ToBool() == true;

		public bool? ShowListWhenFiltering => Definitions["showlistwhenfiltering"].ToBool();

		public string ImageUrlPrefix => Definitions["imageurlprefix"].ToString();

		public string Theme => Definitions["gridtheme"].ToString();

		public ElementTheme? ThemeEnum => Definitions["gridtheme"].ToEnum<ElementTheme>();

		/// <summary>
		/// Falls back to the "sortcolumns" key only when "sortcolumn" gives null.
		/// </summary>
		public string SortColumn => Definitions["sortcolumn"].ToString() ?? Definitions["sortcolumns"].ToString();

		public SortOrder? SortOrder => Definitions["sortorder"].ToEnum<SortOrder>();

		public bool UseCellBackgroundColors => Definitions["usecellbackgroundcolors"].ToBool() ?? true;

		public bool UseRoundImages => Definitions["useroundimages"].ToBool() == true;

		public string SdkServiceUrl => Definitions["sdkserviceurl"].ToString();

		public string SdkServiceToken => Definitions["sdkservicetoken"].ToString();

		public int? SdkIdColumn => Definitions["sdkidcolumn"].ToInt();

        public bool HeaderAvailable => Definitions["headeravailable"].ToBool() ?? true;

        /// <summary>
        /// Defaults to 3 when the key gives null.
        /// </summary>
        public int MaxEmptyRows => Definitions["maxemptyrows"].ToInt() ?? 3;

		public int? IsVisibleColumn => Definitions["isvisiblecolumn"].ToInt();

		public bool ShowSearchPanel => Definitions["showsearchpanel"].ToBool() ?? true;

		public bool ShowFilterButton => Definitions["showfilterbutton"].ToBool() ?? true;

		public bool ShowDashboardButton => Definitions["showdashboardbutton"].ToBool() ?? true;

		/// <summary>
		/// Please use Columns instead
		/// </summary>
		[Obsolete("Please use Columns instead")]
		public List<ListColumnDefinition> ListColumns => Definitions["listcolumns"].ToObjects(ParseListColumn);

		/// <summary>
		/// Please use Columns instead
		/// </summary>
		[Obsolete("Please use Columns instead")]
		public List<DetailColumnDefinition> DetailColumns => Definitions["detailcolumns"].ToObjects(ParseDetailColumn);

		/// <summary>
		/// Please use Columns instead
		/// </summary>
		[Obsolete("Please use Columns instead")]
		public List<int> DrillDownColumns => Definitions["drilldowncolumns"].ToList(x => x.ToInt().Value);

		/// <summary>
		/// Please use Columns instead
		/// </summary>
		[Obsolete("Please use Columns instead")]
		public List<int> SumColumns => Definitions["sumcolumns"].ToList(x => x.ToInt().Value);

		public LocationColumns LocationColumns => ParseLocationColumns(Definitions["locationcolumns"]);

		public bool AllowEmptyValues => Definitions["allowemptyvalues"].ToBool() ?? true;

		public List<string> IdColumns => Definitions["idcolumn"].ToList(x => x.ToString());

		public List<string> DataNotificationColumns => Definitions["datanotificationcolumns"].ToList(x => x.ToString());

		public ListConfig(AppExcelContentItem xml)
			: base(xml)
		{ }

		public List<int> GetAllColumnIndexes()
		{
			// Example: columns parsing to 3, null and 1, plus extra entries 3, 6 and 5, give 1, 3,
			// 5, 6 after nulls are dropped, duplicates removed and values sorted ascending.
			return Columns.Select(x => x.ParseIndex()).Concat(GetAdditionalColumns()).Where(x => x.HasValue).Select(x => x.Value).Distinct().OrderBy(x => x).ToList();
		}

		protected List<int?> GetAdditionalColumns()
		{
			var result = new List<int?>();
			AddAdditionalColumns(result);
			return result;
		}

		protected virtual void AddAdditionalColumns(List<int?> columns)
		{
			columns.Add(SortColumn.ParseIndex());

			// A null id list adds nothing; otherwise each id text is parsed to an index.
			if (IdColumns != null)
				columns.AddRange(IdColumns.Select(x => x.ParseIndex()));

			// Both entries are null when no location columns are set, and GetAllColumnIndexes
			// drops them; a malformed location definition throws from here as well.
			columns.Add(LocationColumns?.LatitudeColumn);
			columns.Add(LocationColumns?.LongituteColumn);
		}

		/// <summary>
		/// Positions 0 to 2 give index, width and type. Only the conversion runs inside
		/// TryGetValue; GetValueAt is evaluated when the delegate is created, before the try.
		/// </summary>
		private ListColumnDefinition ParseListColumn(DefinitionObject obj)
		{
			return new ListColumnDefinition
			{
				Index = TryGetValue<string>(obj.GetValueAt(0).ToString),
				Width = TryGetValue<int?>(obj.GetValueAt(1).ToInt),
				Type = TryGetValue<string>(obj.GetValueAt(2).ToString),
			};
		}

		/// <summary>
		/// Positions 0 to 3 give index, type, permissions and default-value cell, each null if its
		/// conversion throws.
		/// </summary>
		private DetailColumnDefinition ParseDetailColumn(DefinitionObject obj)
		{
			return new DetailColumnDefinition
			{
				Index = TryGetValue<string>(obj.GetValueAt(0).ToString),
				Type = TryGetValue<string>(obj.GetValueAt(1).ToString),
				Permissions = TryGetValue<ColumnPermissions?>(obj.GetValueAt(2).ToEnum<ColumnPermissions>),
				DefaultValueCell = TryGetValue<string>(obj.GetValueAt(3).ToString),
			};
		}

		private LocationColumns ParseLocationColumns(DefinitionValue obj)
		{
			// Every entry must convert to an integer, otherwise a parse exception is thrown for
			// that entry.
			var list = obj.ToList(x => x.ToInt() ?? throw x.CreateParseException());
			if (list == null)
				return null;

			// Exactly two entries are needed; example: 5, 6 gives longitude column 5 and latitude
			// column 6, while 5 alone throws.
			if (list.Count != 2)
				throw obj.CreateParseException();

			return new LocationColumns
			{
				LongituteColumn = list[0],
				LatitudeColumn = list[1]
			};
		}

		private T TryGetValue<T>(Func<T> value)
		{
			try
			{
				// Any exception from the conversion is swallowed and default returned, which is
				// null for the string and nullable types used here.
				return value();
			}
			catch
			{
				return default;
			}
		}
	}
}
