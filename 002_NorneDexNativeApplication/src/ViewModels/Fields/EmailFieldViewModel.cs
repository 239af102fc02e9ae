/*
 * Marks the text field as actionable. On a tap, it builds an EmailMessage from the field's text
 * and hands it to the email service.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Text field for email addresses.
    /// </summary>
    public class EmailFieldViewModel : TextFieldViewModel
    {
        public EmailFieldViewModel(IXlsManager xls, SheetCell cell)
            : base(xls, cell)
        {
            this.HasAction = true;
        }

        protected override Task TappedAsync()
        {
            // A blank or whitespace-only value skips the email service. The method returns a
            // completed task either way.
            if (!string.IsNullOrWhiteSpace(this.Value))
            {
                ServiceLocator.EmailService.SendMailAsync(new EmailMessage(this.Value));
            }

            return Task.CompletedTask;
        }
    }
}
