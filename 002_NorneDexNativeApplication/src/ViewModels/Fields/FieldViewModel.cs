/*
 * Abstract base for spreadsheet field view models. It holds the spreadsheet manager, that
 * manager's workbook, the cell to show, a caption and a tap command. Subclasses read the cell
 * through Workbook and override TappedAsync. They set HasAction when a tap has an effect.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    public abstract class FieldViewModel : BaseViewModel
    {
        private string _caption;
        private bool _hasAction;

        protected FieldViewModel(IXlsManager xls, SheetCell cell)
        {
            // xls must not be null. Workbook captures xls.Workbook at construction, and the
            // property keeps that reference.
            this.XlsManager = xls ?? throw new ArgumentNullException(nameof(xls));
            this.Workbook = xls.Workbook;
            this.Cell = cell;

            // The command is built in the base constructor but calls the virtual TappedAsync, so a
            // subclass's override runs whenever the command executes.
            TappedCommand = new AsyncCommand(TappedAsync);
        }

        public string Caption
        {
            get { return _caption; }
            set { SetProperty(ref _caption, value); }
        }

        /// <summary>
        /// Contains the tap command for the label and the text.
        /// </summary>
        public ICommand TappedCommand { get; }

        public IXlsManager XlsManager { get; }

        public IWorkbook Workbook { get; }

        public SheetCell Cell { get; }

        public bool HasAction
        {
            get { return _hasAction; }
            set { SetProperty(ref _hasAction, value); }
        }

        /// <summary>
        /// The default does nothing and completes at once. Subclasses override it to act on a tap.
        /// </summary>
        protected virtual Task TappedAsync()
        {
            return Task.CompletedTask;
        }
    }
}
