/*
 * Builds a send intent from an email message and opens a chooser so the user can pick a mail app.
 * Recipient lists, subject and body are added only when they are non-null, and each attachment is
 * shared through a content URI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.Core.Content;
using Android.OS;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Infrastructure;
using Java.IO;
using Application = Android.App.Application;

namespace cyrolin.Droid.Services
{
    internal class EmailService : EmailServiceBase
    {
        /// <summary>
        /// The returned true only means the chooser was shown, not that any mail was sent.
        /// </summary>
        public override Task<bool> SendMailAsync(EmailMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            var intent = new Intent(Intent.ActionSend);
            // The declared type stays plain text even when attachments are added.
            intent.SetType("text/plain");
            if (message.To != null)
                intent.PutExtra(Intent.ExtraEmail, message.To.ToArray());
            if (message.Cc != null)
                intent.PutExtra(Intent.ExtraCc, message.Cc.ToArray());
            if (message.Bcc != null)
                intent.PutExtra(Intent.ExtraBcc, message.Bcc.ToArray());
            if (message.Subject != null)
                intent.PutExtra(Intent.ExtraSubject, message.Subject);
            if (message.Body != null)
                intent.PutExtra(Intent.ExtraText, message.Body);

            var fileUris = new List<IParcelable>();
            // Attachments is enumerated without a null check, so the message must supply a
            // collection, which may be empty.
            foreach (var attachment in message.Attachments)
            {
                var fileUri = FileProvider.GetUriForFile(MainActivity.Instance, Application.Context.PackageName + ".fileprovider", new Java.IO.File(attachment.Path));
                fileUris.Add(fileUri);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            }
            // A single attachment goes in as one stream extra. Two or more switch the action to
            // SendMultiple and pass a list. With zero attachments, no stream extra is added at
            // all.
            if (fileUris.Count == 1)
                intent.PutExtra(Intent.ExtraStream, fileUris[0]);
            else if (fileUris.Count > 1)
            {
                intent.SetAction(Intent.ActionSendMultiple);
                intent.PutParcelableArrayListExtra(Intent.ExtraStream, fileUris);
            }

            MainActivity.Instance.StartActivity(Intent.CreateChooser(intent, Strings.SendAsEmail));
            return Task.FromResult(true);
        }
    }
}
