using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Dialog that shows one list row.
    /// </summary>
    public interface IDetailsDialog
    {
        /// <summary>
        /// Fills the dialog with the row at adapterIndex; openEditDialogAction opens the row's edit
        /// dialog and refreshExcelContentAction refreshes the page after a change.
        /// </summary>
        Task InitAsync(int adapterIndex, Position position, List<DetailColumnInformation> detailColumns, string imageUrlPrefix, Func<int, Task> openEditDialogAction, Action refreshExcelContentAction);
    }
}
