/*
 * Marks the text field as actionable. On a tap, it opens the field's text in the browser through
 * Xamarin.Essentials.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Text field for URLs.
    /// </summary>
    public class WebFieldViewModel : TextFieldViewModel
    {
        public WebFieldViewModel(IXlsManager xls, SheetCell cell)
            : base(xls, cell)
        {
            this.HasAction = true;
        }

        protected override Task TappedAsync()
        {
            // Only a non-blank value reaches Browser.OpenAsync. An empty cell leaves the tap
            // without effect.
            if (!string.IsNullOrWhiteSpace(this.Value))
            {
                Browser.OpenAsync(this.Value);
            }

            return Task.CompletedTask;
        }
    }
}
