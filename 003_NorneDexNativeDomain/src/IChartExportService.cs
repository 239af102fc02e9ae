using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for exporting a graph.
    /// </summary>
    public interface IChartExportService
    {
        /// <summary>
        /// Exports a given chart to an image file.
        /// </summary>
        /// <param name="chartObj">Chart to export. Should contain an EntryPlotView inside.</param>
        /// <returns>Task without any result.</returns>
        Task ExportAsync(object chartObj);
    }
}
