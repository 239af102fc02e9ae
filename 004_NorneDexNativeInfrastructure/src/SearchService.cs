using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using MoreLinq;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Search;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.GlobalSearch;
using Xamarin.Essentials;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Searches online and locally cached resources together and reports the timings of both in one
    /// telemetry event.
    /// </summary>
    internal class SearchService : ISearchService
    {
        public Task<List<SearchResult>> SearchAsync(string query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));

            // we must not await, and return a value immediately in a separate thread
            return Task.Run(async () =>
            {
                // All three timers start before either search is fired, so each measures from the
                // same moment.
                var spTotal = Stopwatch.StartNew();
                var spOnline = Stopwatch.StartNew();
                var spLocal = Stopwatch.StartNew();

                // fire search requests in parallel
                var searchOnline = SearchOnlineAsync(query);
                var searchLocal = SearchLocalAsync(query);

                // stop according timers on task completion
                searchOnline.ContinueWith(t => spOnline.Stop());
                // The continuations are not awaited; the Stop calls are not ordered against
                // WhenAll, so a read of Elapsed can come just before a timer stops.
                searchLocal.ContinueWith(t => spLocal.Stop());

                // wait until all requests finished
                await Task.WhenAll(searchOnline, searchLocal);

                // save results with distinct method to filter out duplicates
                // order on the server is de-facto lost because of concatenation
                // of both lists, where the sorted local resources come first.
                // It is not possible to sort result based on search score 
                // because it is not available from local search.
                var result = searchLocal.Result.Concat(searchOnline.Result).DistinctBy(x => x.Resource.Id).ToList();
                // Stopped after the merge, so the total also covers the concatenation and
                // de-duplication.
                spTotal.Stop();

                ServiceLocatorCore.TelemetryService.TrackEvent(new Search()
                {
                    SearchTerm = query,
                    TotalMs = spTotal.ElapsedMilliseconds,
                    OnlineMs = spOnline.ElapsedMilliseconds,
                    LocalMs = spLocal.ElapsedMilliseconds,
                });

                return result;
            });
        }

        /// <summary>
        /// Any failure is logged and turned into an empty list, so one broken source never fails
        /// the whole search.
        /// </summary>
        private async Task<List<SearchResult>> SearchOnlineAsync(string query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));

            try
            {
                using var client = ServiceLocatorCore.ApiClientFactory.Create();
                // On iOS only the default region is searched; other platforms apply no filter.
                var onlyDefaultRegion = DeviceInfo.Platform == DevicePlatform.iOS ? SearchFilter.DefaultRegion : SearchFilter.None;

                var searchResults = await client.Search.SearchAsync(query, onlyDefaultRegion);

                return searchResults.Resources.Select(x => new SearchResult(x, x.Type)).ToList();
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                return new List<SearchResult>();
            }
        }

        /// <summary>
        /// A resource matches when every word of the query occurs, ignoring case, in its name,
        /// description or keywords.
        /// </summary>
        private async Task<List<SearchResult>> SearchLocalAsync(string query)
        {
            if (query == null) throw new ArgumentNullException(nameof(query));

            try
            {
                // A query of only spaces yields no words, and All over no words is true, so every
                // cached entry matches.
                var words = query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var localResults = await ServiceLocatorCore.ResourceCacheService.GetAllEntriesAsync();

                // find all local resource matching all given words
                // ideally we would also exercise advanced search filters on the server
                // but there's no use-case where having current local resources is critical
                return localResults
                    .Where(x => words.All(w => x.Dto.Name?.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                               x.Dto.Description?.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                               x.Dto.Keywords?.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderByDescending(x => x.Dto.UpdatedAt ?? x.Dto.CreatedAt)
                    .Select(x => new SearchResult(x.Dto, x.Type))
                    .ToList();
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                return new List<SearchResult>();
            }
        }
    }
}
