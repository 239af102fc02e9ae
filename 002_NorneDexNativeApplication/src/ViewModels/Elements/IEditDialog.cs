using System;
using System.Collections.Generic;
using NorneDex.Native.Domain.Xls;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Dialog that edits one list row.
    /// </summary>
    public interface IEditDialog
    {
        void Init(int adapterIndex, List<DetailColumnInformation> detailColumns, Action refreshExcelContentAction);
    }
}
