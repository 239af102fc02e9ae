/*
 * Holds a title, an image string and a background color for a fullscreen image page, with change
 * notification on the image and the color.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class FullscreenImagePageViewModel : PageViewModel
    {
        private ElementColor _backgroundColor;
        private string _image;

        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            set => this.SetProperty(ref _backgroundColor, value);
        }

        public string Image
        {
            get => _image;
            set => this.SetProperty(ref _image, value);
        }

        public FullscreenImagePageViewModel(string title, string image, ElementColor? backgroundColor) : base(title: title)
        {
            // A missing color falls back to Transparent; the two-argument constructor always takes
            // this path.
            BackgroundColor = backgroundColor ?? ElementColor.Transparent;
            Image = image;
        }

        public FullscreenImagePageViewModel(string title, string image) : this(title, image, null)
        {
        }
    }
}
