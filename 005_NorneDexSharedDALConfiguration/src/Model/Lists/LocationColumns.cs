/*
 * Two column indexes filled by ListConfig.ParseLocationColumns from two values.
 */
namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class LocationColumns
	{
		public int LatitudeColumn { get; set; }

		public int LongituteColumn { get; set; }
	}
}
