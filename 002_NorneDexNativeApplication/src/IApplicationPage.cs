/*
 * Contract for the page view model returned by CorePageContext.PageViewModel: its spreadsheet
 * content, action handling tagged by element type, and share email addresses.
 */
using System.Collections.Generic;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Native.Application
{
    public interface IApplicationPage
    {
        IExcelContent ExcelContent { get; }

        void ProcessAction(ActionBase action, string elementType);

        IReadOnlyCollection<string> GetShareEmails();

        [System.Obsolete]
        bool HasDynamicDashboard(ListDrilldownManager drilldownManager);
    }
}
