using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO.Client;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Side menu page listing the app's comments; it reloads whenever a CommentsChangedMessage
    /// arrives.
    /// </summary>
    public class CommentsFunctionPageViewModel : ItemFunctionPageViewModel
    {
        private readonly string _appId;

        public ICommand SubmitCommentCommand { get; private set; }

        public CommentsFunctionPageViewModel(string appId)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));

            Title = Strings.Comments;

            SubmitCommentCommand = new AsyncCommand(SubmitCommentAsync);

            // The subscription holds this page as subscriber and reloads on every message while
            // the subscription exists.
            ServiceLocatorCore.MessagingManager.Subscribe<CommentsChangedMessage>(this,
                (m) =>
                {
                    LoadItems();
                });

            LoadItems();
        }

        /// <summary>
        /// Opens the submit page and completes at once; the list is refreshed later through the
        /// changed message.
        /// </summary>
        private Task SubmitCommentAsync()
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateTo(new SubmitCommentFunctionPageViewModel(_appId));

            return Task.CompletedTask;
        }

        /// <summary>
        /// async void: exceptions are handled here because callers cannot observe them.
        /// </summary>
        private async void LoadItems()
        {
            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        var comments = await client.Apps[_appId].Comments.GetAsync();
                        await SetItemsAsync(comments.Select((x) => new CommentFunctionItemViewModel(x)));
                    }
                }
                catch (Exception ex)
                {
                    // Only API errors reach the user as a dialog; all errors are tracked.
                    if (ex is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                    }

                    ServiceLocatorCore.TelemetryService.TrackError(ex);
                }
            }
        }
    }
}
