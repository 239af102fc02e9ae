/*
 * Marks the text field as actionable. On a tap, it passes the field's text to the maps service to
 * open that address.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Text field for postal addresses.
    /// </summary>
    public class AddressFieldViewModel : TextFieldViewModel
    {
        public AddressFieldViewModel(IXlsManager xls, SheetCell cell)
            : base(xls, cell)
        {
            this.HasAction = true;
        }

        protected override Task TappedAsync()
        {
            // Empty or whitespace-only text makes the tap a no-op, so no map is opened for a blank
            // cell.
            if (!string.IsNullOrWhiteSpace(this.Value))
            {
                ServiceLocator.MapsService.OpenAddress(this.Value);
            }

            return Task.CompletedTask;
        }
    }
}
