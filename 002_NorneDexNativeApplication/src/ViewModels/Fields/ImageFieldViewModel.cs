/*
 * Builds an image location by adding a prefix in front of the cell's text. On a tap, it opens that
 * image full screen under the field's caption.
 */
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Field that displays an image.
    /// </summary>
    public class ImageFieldViewModel : FieldViewModel
    {
        private string _image;

        public ImageFieldViewModel(IXlsManager xls, SheetCell cell, string imageUrlPrefix)
            : base(xls, cell)
        {
            // For example, the prefix "img/" with cell text "a.png" gives "img/a.png". A null
            // prefix or null cell text adds nothing to the result.
            this.Image = imageUrlPrefix + Workbook.GetCellText(Cell);
        }

        public string Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value); }
        }

        protected override Task TappedAsync()
        {
            // If the prefix contains any non-whitespace character, Image is never blank and this
            // check always passes. Caption is read at tap time, not at construction.
            if (!string.IsNullOrWhiteSpace(Image))
            {
                ServiceLocator.NavigationService.ContentPush(new FullscreenImagePageViewModel(this.Caption, Image));
            }

            return Task.CompletedTask;
        }
    }
}
