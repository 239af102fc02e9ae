/*
 * Marks the text field as actionable. On a tap, it asks the communication service to call the
 * number in the field's text.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Text field for telephone numbers.
    /// </summary>
    public class PhoneFieldViewModel : TextFieldViewModel
    {
        public PhoneFieldViewModel(IXlsManager xls, SheetCell cell)
            : base(xls, cell)
        {
            this.HasAction = true;
        }

        protected override Task TappedAsync()
        {
            // A blank or whitespace-only number does not start a call. A completed task is
            // returned either way.
            if (!string.IsNullOrWhiteSpace(this.Value))
            {
                ServiceLocator.CommunicationService.Call(this.Value);
            }

            return Task.CompletedTask;
        }
    }
}
