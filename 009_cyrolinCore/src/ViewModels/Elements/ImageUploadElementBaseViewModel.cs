/*
 * An abstract base for elements that let the user pick an image. The chosen file is shown,
 * recorded in the form page's upload list, and written into the workbook at a configured range if
 * one exists. In the constructor it restores an already uploaded file and subscribes to page
 * resets, which clear the image for the matching app. Subclasses pass a file, or null to clear, to
 * SelectImageFileAsync. FallbackImageText is set while no image is shown.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DTO;
using cyrolin.Core.Legacy;
using cyrolin.Core.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using NorneDex.Native.Application;
using System.IO;

namespace cyrolin.Core.ViewModels.Elements
{
    public abstract class ImageUploadElementBaseViewModel<TConfig, TConfigDefaults> : ElementWithCaptionViewModel<TConfig, TConfigDefaults>
        where TConfig : ImageUploadElementBaseConfig
        where TConfigDefaults : ElementDefaults
    {
        /// <summary>
        /// The cast requires the app view model to be a FormMainPageViewModel, which holds uploads
        /// across element instances.
        /// </summary>
        private readonly FormMainPageViewModel _formMainPageViewModel;

        /// <summary>
        /// Workbook range for the image from AppAdapter; when null the image is only shown and
        /// recorded, not written into the workbook.
        /// </summary>
        private readonly SheetRange? _imageLocation;

        /// <summary>
        /// Holds fixed fallback text while Image is null and null once an image is set.
        /// </summary>
        private string _fallbackImageText;

        private ImageSource? _image;

        private ElementColor _buttonColor;

        private ElementColor _placeholderBackgroundColor;

        private ElementColor _placeholderForegroundColor;

        public string FallbackImageText
        {
            get => _fallbackImageText;
            private set => SetProperty(ref _fallbackImageText, value);
        }

        public ImageSource? Image
        {
            get => _image;
            private set
            {
                // ImageChanged runs only when SetProperty reports that the value actually changed.
                if (SetProperty(ref _image, value))
                {
                    ImageChanged();
                }
            }
        }

        public ElementColor ButtonColor
        {
            get => _buttonColor;
            private set => SetProperty(ref _buttonColor, value);
        }

        public ElementColor PlaceholderBackgroundColor
        {
            get => _placeholderBackgroundColor;
            private set => SetProperty(ref _placeholderBackgroundColor, value);
        }

        public ElementColor PlaceholderForegroundColor
        {
            get => _placeholderForegroundColor;
            private set => SetProperty(ref _placeholderForegroundColor, value);
        }

        public override double? LayoutPadding => 20d;

        protected ImageUploadElementBaseViewModel(
            CoreElementContext<TConfig, TConfigDefaults> context,
            IXlsManager xls,
            string caption) : base(context, xls, caption)
        {
            _formMainPageViewModel = (FormMainPageViewModel) Context.AppViewModel;
            var adapter = new AppAdapter(Context.AppConfig, Workbook);
            _imageLocation = adapter.GetRange(Config);
            // Each color falls back to a fixed default when the config leaves it unset.
            ButtonColor = Config.ButtonColor ?? ElementColor.FromHex("#f55541");
            PlaceholderBackgroundColor = Config.PlaceholderBackgroundColor ?? ElementColor.White;
            PlaceholderForegroundColor = Config.PlaceholderForegroundColor ?? ElementColor.FromHex("#444444");

            // Shows a file uploaded earlier on the form page, so a re-created element keeps its
            // image.
            FileReference? file = _formMainPageViewModel.GetFileUpload(Config);
            if (file != null)
            {
                Image = ImageSource.FromStream(file.OpenRead);
            }

            ServiceLocatorCore.MessagingManager.Subscribe<PageHasBeenResetMessage>(this, PageHasBeenResetMessageHandler);
            // Needed when there is no earlier file: Image stays null, its setter reports no
            // change, and the fallback text would otherwise never be set.
            ImageChanged();
        }

        private void PageHasBeenResetMessageHandler(PageHasBeenResetMessage message)
        {
            // Reacts only to resets of this app. An app id that is not a Guid ignores every reset,
            // and clearing goes through the same path as selecting null.
            if (Guid.TryParse(Context.App.Id, out Guid appId) && appId == message.AppId)
            {
                SelectImageFileAsync(null).FireAndForgetSafeAsync();
            }
        }

        /// <summary>
        /// Updates the shown image and the form's upload record before awaiting the file stream,
        /// then replaces the workbook image keyed by the config id. Null removes all three in the
        /// same order.
        /// </summary>
        protected async Task SelectImageFileAsync(FileReference? file)
        {
            if (file != null)
            {
                Image = ImageSource.FromStream(file.OpenRead);
                _formMainPageViewModel.AddFileUpload(Config, file);

                if (_imageLocation != null)
                {
                    IWorkbook workbook = Workbook;
                    string id = Config.Id;
                    SheetRange sheetRange = _imageLocation.Value;
                    Stream content = await file.OpenReadAsync();
                    workbook.ReplaceImage(id, sheetRange, content);
                }
            }
            else
            {
                Image = null;
                _formMainPageViewModel.RemoveFileUpload(Config);
                if (_imageLocation != null)
                {
                    Workbook.RemoveImage(Config.Id, _imageLocation.Value);
                }
            }
        }

        private void ImageChanged()
        {
            FallbackImageText = Image == null ? "\uE66E" : null;
        }
    }
}
