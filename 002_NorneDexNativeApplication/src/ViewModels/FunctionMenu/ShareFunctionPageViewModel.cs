/*
 * Drives the share page for one resource: it builds a list of people the resource can be shared
 * with and sends invitations to the ones the user picks. Search always loads current members from
 * the API, then adds server suggestions, device contacts and the passed-in contacts according to
 * Filter or a non-blank query, merges them by email, and publishes them as Items with a link row
 * first. Tapping a suggestion toggles it in _selectedSuggestions, a set shared with every
 * suggestion row, and SendInvitationsAsync posts that set, reports rejected emails, clears it and
 * searches again. Removals made on the invitation page come back through
 * ShareMembersChangedMessage and refresh the list.
 */
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;

using dtoP = Xamarin.Essentials.Permissions;
using MessageDialog = NorneDex.Native.Domain.MessageDialog;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class ShareFunctionPageViewModel : FunctionPageViewModel
    {
        /// <summary>
        /// How long the typed query must stay unchanged before a search runs; see the pipeline
        /// built in the constructor.
        /// </summary>
        private static readonly TimeSpan _searchDelay = TimeSpan.FromSeconds(1);

        private readonly ResourcePublic _app;

        private readonly ResourceType _type;

        /// <summary>
        /// Email addresses supplied by the caller; may be null, in which case HasAppContacts is
        /// false and the app-contacts source adds nothing.
        /// </summary>
        private readonly IReadOnlyCollection<string> _appContacts;

        /// <summary>
        /// Receives every real change to SearchQuery; the constructor throttles it before
        /// searching.
        /// </summary>
        private readonly Subject<string> _searchChanged = new Subject<string>();

        /// <summary>
        /// Receives the current query each time SearchCommand runs, passed on without the throttle
        /// delay.
        /// </summary>
        private readonly Subject<string> _searchRequested = new Subject<string>();

        /// <summary>
        /// Chosen suggestions, compared by email ignoring case, so a selection still matches the
        /// new item objects that each search creates. The same instance is handed to every
        /// ShareSuggestionItemViewModel, which reads it to show its selected state.
        /// </summary>
        private readonly HashSet<ShareSuggestionItem> _selectedSuggestions = new HashSet<ShareSuggestionItem>(ShareItemComparer.Default);

        /// <summary>
        /// Set once the contacts permission is refused; from then on this page stops asking and
        /// skips device contacts for the rest of its life.
        /// </summary>
        private bool _contactsPermissionDenied = false;

        /// <summary>
        /// Tracked around searches and sends; ItemSelected and SendInvitationsAsync check it and
        /// ignore taps while it reports tracked work.
        /// </summary>
        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        private string _searchQuery;

        public string SearchQuery
        {
            get { return _searchQuery; }
            set
            {
                // Only a real change is pushed, so assigning the same text again does not queue a
                // search.
                if (SetProperty(ref _searchQuery, value))
                {
                    _searchChanged.OnNext(value);
                }
            }
        }

        private ShareFilter _filter;

        public ShareFilter Filter
        {
            get { return _filter; }
            set
            {
                // A filter change searches at once with the current query, bypassing the throttled
                // pipeline.
                if (SetProperty(ref _filter, value))
                {
                    Search(SearchQuery);
                }
            }
        }

        private ShareItemViewModel[] _items;

        public ShareItemViewModel[] Items
        {
            get { return _items; }
            set
            {
                SetProperty(ref _items, value);
            }
        }

        private bool _hasAppContacts;

        public bool HasAppContacts
        {
            get { return _hasAppContacts; }
            set
            {
                SetProperty(ref _hasAppContacts, value);
            }
        }

        public ICommand SearchCommand { get; }

        public ICommand ShowSuggestionsCommand { get; }

        public ICommand ShowMyContactsCommand { get; }

        public ICommand ShowAppContactsCommand { get; }

        public ICommand ItemSelectedCommand { get; }

        public ICommand SendCommand { get; }

        public ShareFunctionPageViewModel(ResourcePublic app, ResourceType type, IReadOnlyCollection<string> appContacts = null)
        {
            _app = app ?? throw new ArgumentNullException(nameof(app));
            _type = type;
            _appContacts = appContacts;

            Title = Strings.ShareTitle;
            // True only when at least one app contact was supplied.
            HasAppContacts = appContacts != null && appContacts.Any();

            SearchCommand = new AsyncCommand(() =>
            {
                _searchRequested.OnNext(SearchQuery);

                return Task.CompletedTask;
            });

            // Throttle waits until a full second passes with no new text and then passes on the
            // latest value; ObserveOn returns it to the synchronization context captured here,
            // because Search updates bound properties.
            var searchChanged = _searchChanged.Throttle(_searchDelay).ObserveOn(SynchronizationContext.Current);
            // Blank or whitespace text skips the throttle, so clearing the box shows the
            // unfiltered list without the one-second wait.
            var searchCleared = _searchChanged.Where(item => string.IsNullOrWhiteSpace(item));
            var searchTriggered = _searchRequested;
            // DistinctUntilChanged passes a query on only when it differs from the last one passed
            // on from any source. For example, clearing the box emits the empty text at once
            // through searchCleared, and the throttled copy of that same empty text a second later
            // is dropped.
            Observable.Merge(searchChanged, searchCleared, searchTriggered).DistinctUntilChanged().Subscribe(s =>
            {
                Search(s);
            });

            ShowSuggestionsCommand = new AsyncCommand(() =>
            {
                Filter = ShareFilter.Suggestions;

                return Task.CompletedTask;
            });

            ShowMyContactsCommand = new AsyncCommand(() =>
            {
                Filter = ShareFilter.MyContacts;

                return Task.CompletedTask;
            });

            ShowAppContactsCommand = new AsyncCommand(() =>
            {
                Filter = ShareFilter.AppContacts;

                return Task.CompletedTask;
            });

            ItemSelectedCommand = new AsyncCommand<ShareItemViewModel>(p =>
            {
                ItemSelected(p);

                return Task.CompletedTask;
            }, p => p != null);

            // Send is enabled only while something is selected; ItemSelected and
            // SendInvitationsAsync call RaiseCanExecuteChanged after they change the selection.
            SendCommand = new AsyncCommand(SendInvitationsAsync, () => _selectedSuggestions.Any());

            // ShareInvitationFunctionPageViewModel sends this message after removing a member;
            // only messages for this resource trigger a refresh.
            ServiceLocatorCore.MessagingManager.Subscribe<ShareMembersChangedMessage>(this, m =>
            {
                if (m.AppId != _app.Id)
                {
                    return;
                }

                Search(SearchQuery);
            });

            // Initial load: SearchQuery is still null and Filter holds its default value, so the
            // list shows members plus whatever source that default filter selects.
            Search(SearchQuery);
        }

        /// <summary>
        /// Returns true when any non-null field contains query as a substring under current-culture
        /// rules, ignoring case and nonspacing marks; for example "jose" matches both "José" and
        /// "JOSEPH". Callers only pass a query they have already checked is not blank.
        /// </summary>
        private bool MatchFields(string query, params string[] fields)
        {
            if (query == null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            foreach (var value in fields)
            {
                if (value == null)
                {
                    continue;
                }

                if (CultureInfo.CurrentCulture.CompareInfo.IndexOf(value, query, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds Items from scratch for the given query. With a blank query, members plus the
        /// one source chosen by Filter are listed unfiltered; a non-blank query searches
        /// suggestions, device contacts and app contacts together and keeps only the entries
        /// MatchFields accepts.
        /// </summary>
        private async void Search(string query)
        {
            using (Activity.TrackActivity())
            {
                // Keyed by email ignoring case, and Add keeps the first entry for an address, so
                // the order of the sources below decides which one wins. For example, a member and
                // a device contact whose emails differ only in case give a single member row.
                var items = new HashSet<ShareItem>(ShareItemComparer.Default);

                var viewModels = new List<ShareItemViewModel>();

                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        var members = await client.Resources[_app.Id].GetSharingAsync();

                        foreach (var m in members.Members)
                        {
                            if (!string.IsNullOrWhiteSpace(query) && !MatchFields(query, m.Name, m.Email))
                            {
                                continue;
                            }

                            items.Add(new ShareMemberItem(m));
                        }

                        if (Filter == ShareFilter.Suggestions || !string.IsNullOrWhiteSpace(query))
                        {
                            var suggestions = await client.Resources[_app.Id].GetMemberSuggestionsAsync();

                            foreach (var s in suggestions.People)
                            {
                                if (!string.IsNullOrWhiteSpace(query) && !MatchFields(query, s.Name, s.Email))
                                {
                                    continue;
                                }

                                items.Add(new ShareSuggestionItem(s.Name, s.Email));
                            }
                        }

                        if (Filter == ShareFilter.MyContacts || !string.IsNullOrWhiteSpace(query))
                        {
                            // If permission was refused earlier, no new request is made and the
                            // flag stays set.
                            var contactsPermissionGranted = !_contactsPermissionDenied;

                            if (contactsPermissionGranted)
                            {
                                contactsPermissionGranted = await ServiceLocator.PermissionsService.RequestPermissionAsync<dtoP.ContactsRead>();
                            }

                            if (contactsPermissionGranted)
                            {
                                // Contact enumeration runs on a worker thread; the await returns
                                // before items is read again for sorting.
                                await Task.Run(async () =>
                                {
                                    var contacts = await Xamarin.Essentials.Contacts.GetAllAsync();

                                    if (contacts != null)
                                    {
                                        foreach (var contact in contacts)
                                        {
                                            // Contacts without an email cannot be invited and are
                                            // skipped; a query is matched against every name part
                                            // and every email of the contact.
                                            if (contact.Emails.Count != 0)
                                            {
                                                if (!string.IsNullOrWhiteSpace(query))
                                                {
                                                    var values = new List<string> { contact.DisplayName, contact.GivenName, contact.MiddleName, contact.FamilyName };

                                                    values.AddRange(contact.Emails.Select(x => x.EmailAddress));

                                                    if (!MatchFields(query, values.ToArray()))
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // Each email of a matching contact becomes its own
                                                // row, and all of those rows carry the contact's
                                                // display name.
                                                foreach (var email in contact.Emails)
                                                {
                                                    items.Add(new ShareSuggestionItem(contact.DisplayName, email.EmailAddress));
                                                }
                                            }
                                        }
                                    }
                                });
                            }
                            else
                            {
                                _contactsPermissionDenied = true;
                            }
                        }

                        if (Filter == ShareFilter.AppContacts || !string.IsNullOrWhiteSpace(query))
                        {
                            if (_appContacts != null)
                            {
                                foreach (var c in _appContacts)
                                {
                                    if (!string.IsNullOrWhiteSpace(query) && !MatchFields(query, c))
                                    {
                                        continue;
                                    }

                                    // App contacts are bare emails, so their rows have no name and
                                    // use the email as the title.
                                    items.Add(new ShareSuggestionItem(null, c));
                                }
                            }
                        }

                        // Any query containing an @ is offered as an address to invite as typed,
                        // unless an earlier source already added that email.
                        if (!string.IsNullOrWhiteSpace(query) && query.Contains("@"))
                        {
                            items.Add(new ShareSuggestionItem(null, query));
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Only API errors are shown to the user, and other failures are dropped; in
                    // both cases the list is still built from whatever was collected before the
                    // failure.
                    if (exc is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exc));
                    }
                }

                // The share-link row always comes first, followed by members and then suggestions,
                // each group sorted by name with the email used when the name is null.
                viewModels.Add(new ShareLinkItemViewModel());

                foreach (var m in items.OfType<ShareMemberItem>().OrderBy(x => x.Member.Name ?? x.Member.Email))
                {
                    viewModels.Add(new ShareMemberItemViewModel(m));
                }

                foreach (var s in items.OfType<ShareSuggestionItem>().OrderBy(x => x.Name ?? x.Email))
                {
                    // Each suggestion row gets the shared selection set so it can show whether it
                    // is selected.
                    viewModels.Add(new ShareSuggestionItemViewModel(s, _selectedSuggestions));
                }

                Items = viewModels.ToArray();
            }
        }

        /// <summary>
        /// Acts on a tapped row according to its view model type: the link row shares a link, a
        /// member row opens its invitation page, and a suggestion row toggles its selection.
        /// </summary>
        private async void ItemSelected(ShareItemViewModel item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (item is ShareLinkItemViewModel)
            {
                // Ignored while Activity reports tracked work, so repeated taps do not start
                // several shares at once.
                if (Activity.IsActive())
                {
                    return;
                }

                using (Activity.TrackActivity())
                {
                    try
                    {
                        await ServiceLocator.ResourceSharingService.ShareLinkAsync(_app, _type);
                    }
                    catch (Exception exc)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exc));
                    }
                }
            }
            else if (item is ShareMemberItemViewModel m)
            {
                var viewModel = new ShareInvitationFunctionPageViewModel(_app.Id, m.Item);

                ServiceLocator.NavigationService.FunctionMenuNavigateTo(viewModel);
            }
            else if (item is ShareSuggestionItemViewModel s)
            {
                // Toggles membership; equality is by email ignoring case, so the item of a rebuilt
                // row removes an earlier selection for the same address.
                if (!_selectedSuggestions.Contains(s.Item))
                {
                    _selectedSuggestions.Add(s.Item);
                }
                else
                {
                    _selectedSuggestions.Remove(s.Item);
                }

                // Every suggestion row re-reads the shared set to update its icon, and Send is
                // re-evaluated because the set may have become empty or non-empty.
                ServiceLocatorCore.MessagingManager.Send(new ShareSelectionChangedMessage());

                ((AsyncCommand)SendCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Invites every selected suggestion in one request, then reports any addresses the server
        /// left out of its result.
        /// </summary>
        private async Task SendInvitationsAsync()
        {
            // A second send while tracked work is in progress is ignored.
            if (Activity.IsActive())
            {
                return;
            }

            using (Activity.TrackActivity())
            {
                try
                {
                    if (_selectedSuggestions.Count > 0)
                    {
                        using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                        {
                            var request = _selectedSuggestions.Select(x => new AppSharingMemberAddRequest { Name = x.Name, Email = x.Email }).ToList();

                            var sentEmails = _selectedSuggestions.Select(x => x.Email).ToList();

                            var invitationsResult = await client.Resources[_app.Id].AddMembersAsync(request);

                            var validEmails = invitationsResult.Select(x => x.Email).ToList();

                            // An email counts as accepted when the result contains it, ignoring
                            // case. For example, sending three addresses and getting two back
                            // reports the third with ShareInvalidEmailOne; two or more misses use
                            // ShareInvalidEmailMany with the count and a comma-separated list.
                            var invalidEmails = sentEmails.Where(x => !validEmails.Any(y => string.Equals(x, y, StringComparison.OrdinalIgnoreCase))).ToList();

                            if (invalidEmails.Count > 0)
                            {
                                string message;

                                if (invalidEmails.Count == 1)
                                {
                                    message = string.Format(Strings.ShareInvalidEmailOne, invalidEmails[0]);
                                }
                                else
                                {
                                    message = string.Format(Strings.ShareInvalidEmailMany, invalidEmails.Count, string.Join(", ", invalidEmails));
                                }

                                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, message);
                            }

                            // Reached only when the request did not throw; after an exception the
                            // selection is kept so the user can retry.
                            _selectedSuggestions.Clear();
                        }

                        // Refreshes the list so it reflects the server's members after the
                        // invitation.
                        Search(SearchQuery);
                    }
                }
                catch (ApiException exc) when (exc.IsErrorCode(ApiErrorCodes.SubscriptionUpgradeRequired))
                {
                    // The server requires a higher subscription; the primary button opens the
                    // account page in the browser.
                    var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.ErrorSubscriptionUpgradeRequiredTitle, Strings.ErrorSubscriptionUpgradeRequiredMessage, Strings.ErrorSubscriptionUpgradeRequiredButton, Strings.Cancel);

                    if (result == MessageDialog.MessageDialogResult.PrimaryButton)
                    {
                        await Browser.OpenAsync("https://www.vendor-portal.example/portal#!/account/admin");
                    }
                }
                catch (ApiException exc) when (exc.IsErrorCode(ApiErrorCodes.AccountConfirmationRequired))
                {
                    // The account email is unconfirmed; the secondary button asks the server to
                    // resend the confirmation email, and a failure there gets its own error dialog
                    // instead of escaping this handler.
                    var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Strings.AccountConfirmationRequired, Strings.OK, Strings.Resend);

                    if (result == MessageDialog.MessageDialogResult.SecondaryButton)
                    {
                        try
                        {
                            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                            {
                                await client.User.SendEmailConfirmationAsync();
                            }

                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, Strings.AccountConfirmationSent);
                        }
                        catch (Exception ex)
                        {
                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                        }
                    }
                }
                catch (Exception exc)
                {
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exc));
                }

                // Runs after the request and after any handled error dialog, so row icons and
                // Send's enabled state match the selection, whether or not it was cleared.
                ServiceLocatorCore.MessagingManager.Send(new ShareSelectionChangedMessage());

                ((AsyncCommand)SendCommand).RaiseCanExecuteChanged();
            }
        }
    }
}
