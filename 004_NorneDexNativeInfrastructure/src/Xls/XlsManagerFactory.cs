/*
 * Builds workbook managers; true makes each recalculate only when asked.
 */
namespace NorneDex.Native.Infrastructure.Xls
{
	public class XlsManagerFactory : Domain.Xls.IXlsManagerFactory
	{
		public Domain.Xls.IXlsManager Create(bool useManualRecalculation)
		{
			return new XlsManager(useManualRecalculation);
		}
	}
}
