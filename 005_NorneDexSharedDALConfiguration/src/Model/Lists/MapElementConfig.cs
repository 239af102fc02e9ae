/*
 * Map-list settings: adds a name column read from Definitions and appends it to the column indexes
 * the base class gathers.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class MapElementConfig : ListConfig
	{
		public int? GridNameColumn => Definitions["namecolumn"].ToInt();

		public MapElementConfig(AppExcelContentItem xml)
			: base(xml)
		{ }

		protected override void AddAdditionalColumns(List<int?> columns)
		{
			base.AddAdditionalColumns(columns);
			columns.Add(GridNameColumn);
		}
	}
}
