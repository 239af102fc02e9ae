/*
 * Runs text searches and shows the results as resource cards, alongside a list of recent queries.
 * Two Rx subjects feed one pipeline: edits to SearchQuery only pass through when the text is
 * blank, which clears the results, while explicit requests from SearchCommand or a recent-query
 * tap pass through with any text. A login change clears the query and the results on the main
 * thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Search;
using NorneDex.Native.Domain.Telemetry;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using NorneDex.Native.Application;
using NorneDex.Native.Application.ViewModels.Pages;

namespace cyrolin.Core.ViewModels.Pages
{
    public class SearchPageViewModel : CardPageViewModel
    {
        private string _searchQuery;
        private bool _shouldShowRecentQueries;
        /// <summary>
        /// Fed by the SearchQuery setter on every actual change; only blank values reach the search
        /// pipeline.
        /// </summary>
        private readonly Subject<string> _searchChanged = new Subject<string>();
        private readonly Subject<string> _searchRequested = new Subject<string>();

        public SearchPageViewModel() : base(Strings.Search, "\uE907")
        {
            // An explicit search pushes the current query into the pipeline; typing alone never
            // searches non-blank text.
            SearchCommand = new AsyncCommand(() =>
            {
                _searchRequested.OnNext(SearchQuery);
                return Task.CompletedTask;
            });

            RecentQuerySelectedCommand = new AsyncCommand<string>(RecentQuerySelectedAsync);
            LoadRecentQueriesCommand = new AsyncCommand(LoadRecentQueries);

            // DistinctUntilChanged drops a value equal to the previous one, so requesting "cat"
            // twice in a row runs a single search. Errors are logged so that a failed search does
            // not end the subscription.
            _searchChanged
                .Where(item => string.IsNullOrWhiteSpace(item))
                .Merge(_searchRequested)
                .DistinctUntilChanged()
                .Subscribe(async s =>
                {
                    try
                    {
                        await Search(s);
                    }
                    catch (Exception ex)
                    {
                        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, exception: ex);
                    }
                });

            // Cleared on the main thread because the reset updates bound properties.
            ServiceLocatorCore.MessagingManager.Subscribe<LoginChangedMessage>(this, m =>
            {
                ServiceLocatorCore.MainThreadService.RunOnMainThread(ClearSearchAsync);
            });

            LoadRecentQueriesCommand.TryExecute();
        }

        /// <summary>
        /// Blank queries skip storing and searching and produce an empty result list, which clears
        /// the page.
        /// </summary>
        private async Task Search(string query)
        {
            using (Activity.TrackActivity())
            {
                var viewModels = new System.Collections.Generic.List<CardViewModel>();

                if (!string.IsNullOrWhiteSpace(query))
                {
                    await ServiceLocatorCore.ProfileManager.StoreSearchQuery(query);

                    foreach (SearchResult x in await ServiceLocatorCore.SearchService.SearchAsync(query))
                    {
                        try
                        {
                            // A result that fails to build a card is logged and skipped, so the
                            // remaining results are still shown.
                            viewModels.Add(new ResourceCardViewModel(x.Resource, x.Type));
                        }
                        catch (Exception ex)
                        {
                            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, exception: ex);
                        }
                    }
                }
                
                // Drops stale results: if the user changed the query while this search was
                // running, these results no longer match it.
                if (SearchQuery != query)
                {
                    return;
                }

                SearchResults.Reset(viewModels);
                // Reloaded after the search because the query was just stored and the result count
                // changes ShouldShowRecentQueries.
                LoadRecentQueriesCommand.TryExecute();
            }
        }

        private async Task LoadRecentQueries()
        {
            // At most ten queries are shown; a null list from the profile becomes an empty list.
            var queries = (await ServiceLocatorCore.ProfileManager.GetRecentSearchQueries())
                ?.Take(10) ?? new System.Collections.Generic.List<string>();
            
            RecentQueries.Reset(queries);
            // Recent queries appear only when there are some and no results are currently shown.
            ShouldShowRecentQueries = queries.Any() && !SearchResults.Any();
        }

        private Task RecentQuerySelectedAsync(string query)
        {
            // Setting the text first makes the staleness check in Search accept this query's
            // results.
            SearchQuery = query;

            _searchRequested.OnNext(query);

            return Task.CompletedTask;
        }

        private async Task ClearSearchAsync()
        {
            SearchQuery = string.Empty;
            await Search(SearchQuery);
        }

        public ICommand SearchCommand { get; }
        public ICommand LoadRecentQueriesCommand { get; }
        public ICommand RecentQuerySelectedCommand { get; }

        public ResetCollection<CardViewModel> SearchResults { get; } = new ResetCollection<CardViewModel>();

        public ResetCollection<string> RecentQueries { get; } = new ResetCollection<string>();

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // The change notification is published only when SetProperty reports an actual
                // change.
                if (SetProperty(ref _searchQuery, value))
                {
                    _searchChanged.OnNext(value);
                }
            }
        }

        public bool ShouldShowRecentQueries { get => _shouldShowRecentQueries; set => SetProperty(ref _shouldShowRecentQueries, value); }
    }
}
