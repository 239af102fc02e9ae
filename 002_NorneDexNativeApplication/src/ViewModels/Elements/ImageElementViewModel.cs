/*
 * Shows an image and can open it full screen when tapped. Fill mode and horizontal alignment come
 * from the config and default to AspectFit and Center. On each dynamic property load, the image is
 * read from a configured cell if there is one, otherwise from the configured file. Tapping does
 * something only when the config enables the click event. Any error from showing the image is
 * logged, not thrown.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public sealed class ImageElementViewModel : ElementViewModel<ImageElementConfig, BaseElementDefaults>
    {
        private string _image;
        
        private ImageAspect _imageFillMode;
        private ElementAlignment _imageHorzAlign;

        public ICommand ImageTappedCommand { get; }
        
        public string Image
        {
            get => _image;
            private set => SetProperty(ref _image, value);
        } 
        
        public ImageAspect ImageFillMode
        {
            get => _imageFillMode;
            private set => SetProperty(ref _imageFillMode, value);
        }

        public ElementAlignment ImageHorzAlign
        {
            get => _imageHorzAlign;
            private set => SetProperty(ref _imageHorzAlign, value);
        }

        public ImageElementViewModel(CoreElementContext<ImageElementConfig, BaseElementDefaults> context, IXlsManager xlsManager) : base(context, xlsManager)
        {
            ImageFillMode = Config.Aspect ?? ImageAspect.AspectFit;
            ImageHorzAlign = Config.HorzAlign ?? ElementAlignment.Center;

            ImageTappedCommand = new AsyncCommand(OnImageTappedAsync);
        }

        public override void LoadDynamicProperties()
        {
            base.LoadDynamicProperties();

            UpdateImage();
        }

        /// <summary>
        /// A configured cell always takes precedence over ImageFile. The cell's text becomes the
        /// image value, and an empty cell yields no image.
        /// </summary>
        private void UpdateImage()
        {
            if (Config.ImageCell is not null)
            {
                var range = Workbook.ParseCell(Config.ImageCell);
                Image = Workbook.GetCellText(range);
            }
            else
            {
                Image = Config.ImageFile;
            }
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. A HasImageClickEvent of null or false
        /// does nothing.
        /// </summary>
        private Task OnImageTappedAsync()
        {
            try
            {
                if (Config.HasImageClickEvent == true)
                {
                    ShowImageFullscreen();
                }
            }
            catch (Exception e)
            {
                // Catches errors here, including the null image error from ShowImageFullscreen, so
                // a failed tap is logged and never reaches the command.
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Throws when no image is set. The caller catches this and logs it.
        /// </summary>
        private void ShowImageFullscreen()
        {
            if (Image is null)
            {
                throw new ArgumentNullException($"{nameof(Image)}");
            }

            ServiceLocator.NavigationService.ShowFullscreenImage(Strings.Info, Image, Config.BackgroundColor);
        }
    }
}
