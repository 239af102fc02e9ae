using System;
using System.Collections.Generic;
using NorneDex.Native.Domain.Xls;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Dialog that adds a row to a list.
    /// </summary>
    public interface IAddDialog
    {
        void Init(List<DetailColumnInformation> detailColumns, Action refreshExcelContentAction);
    }
}
