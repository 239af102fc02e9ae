/*
 * Shows native alert dialogs and turns the user's choice into the result of an awaited task. Each
 * method builds a dialog, wires its button and cancel handlers to a TaskCompletionSource, shows
 * the dialog and returns the task at once. Because the handlers use TrySet calls, only the first
 * outcome counts. The password and credentials dialogs inflate their own layouts and read their
 * fields only when OK is pressed.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using Android.App;
using NorneDex.Native.Infrastructure;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using Android.Widget;

namespace cyrolin.Droid.Services
{
    internal class MessageDialogService : MessageDialogServiceBase
    {
        /// <summary>
        /// A null button label leaves that button out. If all three labels are null, only back or
        /// an outside tap can finish the task.
        /// </summary>
        public override Task<MessageDialogResult> ShowMessageDialogAsync(string title, string message, string button1, string button2, string button3)
        {
            var tcs = new TaskCompletionSource<MessageDialogResult>();
            var builder = new AlertDialog.Builder(MainActivity.Instance);
            builder.SetTitle(title);
            builder.SetMessage(message);
            // Button1 maps to the positive slot, Button2 to the negative slot and Button3 to the
            // neutral slot, which fixes where each button appears.
            if (button1 != null)
                builder.SetPositiveButton(button1, (s, e) => tcs.TrySetResult(MessageDialogResult.Button1));
            if (button2 != null)
                builder.SetNegativeButton(button2, (s, e) => tcs.TrySetResult(MessageDialogResult.Button2));
            if (button3 != null)
                builder.SetNeutralButton(button3, (s, e) => tcs.TrySetResult(MessageDialogResult.Button3));
            var dialog = builder.Create();
            // Back or an outside tap raises CancelEvent and yields None rather than cancelling the
            // task.
            dialog.CancelEvent += (s, e) => tcs.TrySetResult(MessageDialogResult.None);
            dialog.Show();
            return tcs.Task;
        }

        /// <summary>
        /// Resolves with the entered text and the state of the remember switch when OK is pressed.
        /// Cancel, back or an outside tap cancels the task, so awaiting callers get
        /// TaskCanceledException.
        /// </summary>
        public override Task<PasswordDialogResult> ShowPasswordDialogAsync(string title, string message)
        {
            var tcs = new TaskCompletionSource<PasswordDialogResult>();

            var dialogView = MainActivity.Instance.LayoutInflater.Inflate(Resource.Layout.login_dialog, null);
            var passwordEditText = dialogView.FindViewById<EditText>(Resource.Id.login_dialog_password_editText);
            var passwordSwitch = dialogView.FindViewById<Switch>(Resource.Id.login_dialog_rememberPassword_switch);

            passwordEditText.Hint = Strings.Password;
            passwordSwitch.Text = Strings.RememberPassword;

            var builder = new AlertDialog.Builder(MainActivity.Instance);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetPositiveButton(Strings.OK, (s, e) => tcs.TrySetResult(new PasswordDialogResult(passwordEditText.Text, passwordSwitch.Checked)));
            // Cancel uses the neutral slot, leaving the negative slot empty.
            builder.SetNeutralButton(Strings.Cancel, (s, e) => tcs.TrySetCanceled());
            builder.SetView(dialogView);

            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => tcs.TrySetCanceled();
            dialog.Show();

            return tcs.Task;
        }

        public override Task<Credentials> ShowCredentialsDialogAsync(string title, string message)
        {
            var tcs = new TaskCompletionSource<Credentials>();

            var dialogView = MainActivity.Instance.LayoutInflater.Inflate(Resource.Layout.login_dialog_auth, null);
            var passwordEditText = dialogView.FindViewById<EditText>(Resource.Id.login_dialog_password_editText);
            var usernameEditText = dialogView.FindViewById<EditText>(Resource.Id.login_dialog_username_editText);

            usernameEditText.Hint = Strings.Username;
            passwordEditText.Hint = Strings.Password;

            var builder = new AlertDialog.Builder(MainActivity.Instance);
            builder.SetTitle(title);
            builder.SetMessage(message);
            // The username and password are read when OK fires, not when the dialog opens, so the
            // latest typed text is returned.
            builder.SetPositiveButton(Strings.OK, (s, e) => tcs.TrySetResult(new Credentials(usernameEditText.Text, passwordEditText.Text)));
            builder.SetNeutralButton(Strings.Cancel, (s, e) => tcs.TrySetCanceled());
            builder.SetView(dialogView);

            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => tcs.TrySetCanceled();
            dialog.Show();

            return tcs.Task;
        }
    }
}
