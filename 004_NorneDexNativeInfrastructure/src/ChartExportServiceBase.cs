using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Exports a chart as an image through the platform.
    /// </summary>
    public abstract class ChartExportServiceBase : IChartExportService
    {
        public abstract Task ExportAsync(object chartObj);
    }
}
