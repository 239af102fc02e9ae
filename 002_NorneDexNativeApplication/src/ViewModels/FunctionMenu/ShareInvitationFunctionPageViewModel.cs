/*
 * Shows one existing member or invitation of a resource and lets the user remove it. The
 * constructor formats the label and the invitation date once. DeleteCommand asks for confirmation,
 * removes the member by email, sends ShareMembersChangedMessage so the share list for the same
 * resource searches again, and then navigates back.
 */
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO.Client;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using MessageDialog = NorneDex.Native.Domain.MessageDialog;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class ShareInvitationFunctionPageViewModel : FunctionPageViewModel
    {
        private readonly string _appId;

        private readonly ShareMemberItem _item;

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
            }
        }

        private string _date;

        public string Date
        {
            get { return _date; }
            set
            {
                SetProperty(ref _date, value);
            }
        }

        public ICommand DeleteCommand { get; }

        public ShareInvitationFunctionPageViewModel(string appId, ShareMemberItem item)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));
            _item = item ?? throw new ArgumentNullException(nameof(item));

            Title = Strings.ShareInvitationTitle;
            // With a name, the label is the name followed by the email in parentheses; without
            // one, it is just the email. The same label appears in the delete prompt.
            Name = item.Member.Name != null ? $"{item.Member.Name} ({item.Member.Email})" : item.Member.Email;
            // CreatedAt is converted to local time and shown in the current culture's short date
            // pattern.
            Date = string.Format(Strings.ShareInvitationDate, item.Member.CreatedAt.LocalDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));

            DeleteCommand = new AsyncCommand(DeleteAsync);
        }

        private async Task DeleteAsync()
        {
            // Any answer other than the primary (Yes) button cancels the removal.
            var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.ShareInvitationDelete, string.Format(Strings.ShareInvitationDeleteMessage, Name), Strings.Yes, Strings.No);

            if (result != MessageDialog.MessageDialogResult.PrimaryButton)
            {
                return;
            }

            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        await client.Resources[_appId].RemoveMemberAsync(_item.Member.Email);

                        // Sent only after the removal succeeds; on failure the error is shown and
                        // the page stays open.
                        ServiceLocatorCore.MessagingManager.Send(new ShareMembersChangedMessage(_appId));

                        ServiceLocator.NavigationService.FunctionMenuNavigateBack();
                    }
                }
                catch (Exception exc)
                {
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exc));
                }
            }
        }
    }
}
