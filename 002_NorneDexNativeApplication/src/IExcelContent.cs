using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Application
{
    /// <summary>
    /// The elements of an app page, built from the page's configuration over the workbook.
    /// </summary>
    public interface IExcelContent
    {
        /// <summary>
        /// Builds the page's views; the result is the page's root layout.
        /// </summary>
        Task<object> LoadContentAsync();

        void SetSummaryEvent(EventMethodStringParameter summaryEvent);

        /// <summary>
        /// Recalculates and refreshes the result elements after a short quiet time, so a burst of
        /// edits refreshes once.
        /// </summary>
        void RefreshResultThrottled();

        Task RefreshResult(bool withRefresh, bool forceRecalc = false);

        Task UpdateAllResultElements(CancellationToken cancellationToken = default);

        /// <summary>
        /// The element view models of the page that are of type T.
        /// </summary>
        T[] GetElements<T>();
    }
}
