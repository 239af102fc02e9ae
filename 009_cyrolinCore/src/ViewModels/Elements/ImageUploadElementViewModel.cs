/*
 * Lets a form element get an image from the device camera or photo library, shrink it, and hand it
 * to the base view model's selection logic. Two commands share one path: acquire a file, pass it
 * to ResizeImageAsync, then call SelectImageFileAsync with the result. ResizeImageAsync reads the
 * whole file into memory, resizes it off the UI thread, logs a telemetry event comparing input and
 * output, and returns a new in-memory file. Configuration flags, read once in the constructor, set
 * whether each button is visible.
 */
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Native.Domain.Telemetry.Primitives;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.ImageGeneration;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using cyrolin.Core.Model;
using Xamarin.Essentials;
using ImageResizer = NorneDex.Shared.ImageGeneration.ImageResizer;

namespace cyrolin.Core.ViewModels.Elements
{
    public sealed class ImageUploadElementViewModel : ImageUploadElementBaseViewModel<
        ImageUploadElementConfig, ElementDefaults>
    {
        /// <summary>
        /// Set only in the constructor, so changes to Config made later are not reflected.
        /// </summary>
        private bool _takePhotoVisibility;
        private bool _pickPhotoVisibility;

        public bool TakePhotoVisibility
        {
            get => _takePhotoVisibility;
            private set => SetProperty(ref _takePhotoVisibility, value);
        }

        public bool PickPhotoVisibility
        {
            get => _pickPhotoVisibility;
            private set => SetProperty(ref _pickPhotoVisibility, value);
        }

        public System.Windows.Input.ICommand TakePhotoCommand { get; }

        public System.Windows.Input.ICommand PickPhotoCommand { get; }

        public ImageUploadElementViewModel(CoreElementContext<ImageUploadElementConfig, ElementDefaults> context, IXlsManager xls, string caption) : base(context, xls, caption)
        {
            // The Disable flags are nullable: null leaves the button visible, true hides it, and
            // false shows it.
            TakePhotoVisibility = !Config.DisableTakePhoto ?? true;
            PickPhotoVisibility = !Config.DisablePickPhoto ?? true;

            TakePhotoCommand = new AsyncCommand(async () =>
            {
                try
                {
                    FileReference file;
                    // iOS captures through CrossMedia, which must be initialized before
                    // TakePhotoAsync; other platforms use MediaPicker.
                    if (DeviceInfo.Platform == DevicePlatform.iOS)
                    {
                        await CrossMedia.Current.Initialize();
                        var mediaFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions());
                        // A null result means no photo was taken, so nothing is resized or
                        // selected.
                        if (mediaFile == null) return;
                        file = FileReference.FromMediaFile(mediaFile);
                    }
                    else
                    {
                        FileResult photo = await MediaPicker.CapturePhotoAsync();
                        if (photo == null) return;
                        file = FileReference.FromFileResult(photo);
                    }
                    var resized = await ResizeImageAsync(file, TelemetryImageSource.Camera);
                    await SelectImageFileAsync(resized);
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so a failed capture leaves the current
                    // selection unchanged and the command does not fault.
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "TakePhoto", ex);
                }
            });

            PickPhotoCommand = new AsyncCommand(async () =>
            {
                try
                {
                    FileResult photo = await MediaPicker.PickPhotoAsync();
                    // A null result means no photo was picked, so the current selection is left
                    // unchanged.
                    if (photo == null) return;

                    var file = FileReference.FromFileResult(photo);
                    var resized = await ResizeImageAsync(file, TelemetryImageSource.Picker);
                    await SelectImageFileAsync(resized);
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "PickPhoto", ex);
                }
            });
        }

        /// <summary>
        /// Shared by both commands; imageSource only labels where the image came from in the
        /// telemetry event.
        /// </summary>
        private async Task<FileReference> ResizeImageAsync(FileReference file, TelemetryImageSource imageSource)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            using (Stream stream = await file.OpenReadAsync())
            {
                // The full original file is held in memory, and its length is the SourceSize
                // reported below.
                byte[] bytes = await StreamUtil.GetBytesFromStreamAsync(stream);

                // Resizing runs on a thread-pool thread, bounded to 2000 by 2000, to keep the UI
                // responsive.
                var result = await Task.Run(() => new ImageResizer().ResizeImage(bytes, 2000, 2000));
                ServiceLocatorCore.TelemetryService.TrackEvent(new ImageProcessed(Context.App)
                {
                    ImageSource = imageSource,
                    SourceSize = bytes.Length,
                    SourceExtension = Path.GetExtension(file.FileName),
                    ProcessedSize = result.FileData.Length,
                    ProcessedExtension = result.FileFormat.Extension,
                    SizeReduction = bytes.Length - result.FileData.Length
                });

                // The name keeps its stem but takes the output format's extension, so if the
                // resizer produces jpg, "IMG_1.png" becomes "IMG_1.jpg".
                return FileReference.FromBytes(result.FileData, Path.ChangeExtension(file.FileName, result.FileFormat.Extension));
            }
        }
    }
}
