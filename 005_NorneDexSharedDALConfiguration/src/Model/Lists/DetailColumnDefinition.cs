/*
 * One detail-column entry, filled by ListConfig.ParseDetailColumn from four positional values.
 */
namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class DetailColumnDefinition
	{
		public string Index { get; set; }

		public string Type { get; set; }

		public ColumnPermissions? Permissions { get; set; }

		public string DefaultValueCell { get; set; }
	}
}
