/*
 * Lets the user write a comment on an app. SaveCommand sends the text to the API for the given app
 * id, broadcasts that comments changed and navigates back in the function menu. On failure it
 * shows an error dialog instead. The page also tracks whether sign-in is needed: it checks the
 * current account in the constructor and again on every login-change message.
 */
using System;
using System.Windows.Input;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// ViewModel for the submit comment page in the FunctionMenu area.
    /// </summary>
    public class SubmitCommentFunctionPageViewModel : FunctionPageViewModel
    {
        private readonly IAccountService _accountService;

        private string _text;

        public SubmitCommentFunctionPageViewModel(string appId)
        {
            // appId is required because the save command captures it to address the app's comments
            // on the API.
            if (appId == null)
                throw new ArgumentNullException(nameof(appId));

            _accountService = ServiceLocator.AccountService;

            Title = Strings.SubmitComment;
            SaveCommand = new AsyncCommand(
                async () => 
                {
                    // The tracked activity covers the whole save, including any error dialog, and
                    // ends when the using block disposes it.
                    using (Activity.TrackActivity())
                    {
                        try
                        {
                            // Text is sent exactly as entered, without any check for empty text
                            // here.
                            var comment = new CommentPublic { Text = Text };

                            using (var client = ServiceLocator.ApiClientFactory.Create())
                            {
                                // The change message and the back navigation follow only a
                                // successful insert. An exception skips both.
                                await client.Apps[appId].Comments.InsertAsync(comment);

                                ServiceLocator.MessagingManager.Send(new CommentsChangedMessage());
                                ServiceLocator.NavigationService.FunctionMenuNavigateBack();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from creating the client, inserting, messaging or
                            // navigating ends up here. It is shown as a dialog with the mapped
                            // message and is not rethrown.
                            await ServiceLocator.MessageDialogService.ShowMessageDialogAsync(Domain.Resources.Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                        }
                    }
                });

            // Each login-change message re-runs the check through the main-thread service.
            ServiceLocator.MessagingManager.Subscribe<LoginChangedMessage>(this, m => ServiceLocator.MainThreadService.RunOnMainThread(() => UpdateLoginNeeded()));
            // This is the initial check. Without it, IsLoginNeeded would keep its default until
            // the first login message arrives.
            UpdateLoginNeeded();
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        public ICommand SaveCommand { get; }

        /// <summary>
        /// Each page instance gets its own tracker from the shared tracker manager.
        /// </summary>
        public ActivityTracker Activity { get; } = NorneDex.Native.Domain.ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        /// <summary>
        /// If there is no signed-in account, login is needed. The flag is set only after the
        /// account lookup completes, so right after construction it may not yet reflect the
        /// account.
        /// </summary>
        private async void UpdateLoginNeeded()
        {
            var account = await _accountService.GetCurrentAccountAsync();
            this.IsLoginNeeded = account == null;
        }
    }
}
