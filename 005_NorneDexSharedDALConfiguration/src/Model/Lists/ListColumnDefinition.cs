/*
 * One list-column entry, filled by ListConfig.ParseListColumn from three positional values.
 */
namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class ListColumnDefinition
	{
		public string Index { get; set; }

		public int? Width { get; set; }

		public string Type { get; set; }
	}
}
