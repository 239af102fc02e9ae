/*
 * Adds a helper that puts a titled button with a callback into an alert dialog's third button
 * slot, rejecting blank titles.
 */
using System;

using Android.App;

namespace cyrolin.Droid
{
    internal static class AlertDialogExtensions
    {
        public static void InsertButton(this AlertDialog alertDialog, String title, Action action)
        {
            if (String.IsNullOrWhiteSpace(title))
            {
                throw new ArgumentNullException(nameof(title));
            }

            alertDialog.SetButton3(title, (sender, e) =>
            {
                // A null action is accepted and makes the click run nothing here.
                action?.Invoke();
            });
        }
    }
}
