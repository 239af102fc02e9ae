/*
 * Shows a file in another app by sharing it through a content URI and letting the user pick a
 * viewer.
 */
using System.IO;
using Android.Content;
using AndroidX.Core.Content;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Infrastructure;
using NorneDex.Shared.Util;
using Application = Android.App.Application;
using Uri = Android.Net.Uri;

namespace cyrolin.Droid.Services
{
    internal class DocumentPreviewService : DocumentPreviewServiceBase
    {
        public override void ShowPreview(IFile file)
        {
            // The authority, which is the package name plus ".fileprovider", must match the
            // provider declared for the app, or GetUriForFile throws.
            var uri = FileProvider.GetUriForFile(MainActivity.Instance, Application.Context.PackageName + ".fileprovider", new Java.IO.File(file.Path));
            var mimeType = MimeTypeUtil.GetMimeType(Path.GetExtension(file.Name));
            var intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(uri, mimeType);
            // Without this flag, the chosen viewer could not read the content URI.
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            MainActivity.Instance.StartActivity(Intent.CreateChooser(intent, Strings.Print));
        }
    }
}
