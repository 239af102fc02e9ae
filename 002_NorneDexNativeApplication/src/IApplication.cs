/*
 * Contract for the app view model that contexts reach through CoreAppContext.AppViewModel. It
 * covers page count and index navigation, initial and exported values, the loaded calculation, and
 * async action dispatch, uploads and detail dialogs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.Views.Elements.List;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using NorneDex.Shared.DAL.FileSystem.Ios;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application
{
    public interface IApplication
    {
        int PagesCount { get; }

        Dictionary<string, object> InitialValues { get; set; }

        /// <summary>
        /// Exposed as the source, not its Task, so any holder can complete it; SetResult throws if
        /// it is already completed, while TrySetResult returns false.
        /// </summary>
        TaskCompletionSource<object> DataLoadedTcs { get; }

        AppCalculationPublic LoadedCalculation { get; set; }

        bool EnablePageNavigation { get; }

        bool LocationPermissionsDenied { get; set; }

        Task UpdateApp();

        void ShowPageIndex(int pageIndex);

        Task DispatchActionAsync(ActionBase action);

        Task UploadPendingFilesAsync();

        Task HideDetailDialog(object dialog = null);

        Task ShowDetailDialog(object dialog);

        Task<Dictionary<string, object>> GetValuesForExportAsync();
    }
}
