// Stands in for the product server's list row writes: a row added, changed or deleted on a phone is applied to the
// list in the app's stored spreadsheet through the app's own list adapter (006) over the FlexCel stand-in, the code the
// phone runs on its copy.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.ListData;

namespace Server
{
    public static class ListRows
    {
        /// <summary>
        /// The list element of the app's configuration with that id, or null.
        /// </summary>
        public static (AppConfig Config, ListConfig List) FindList(AppPublic app, string listId)
        {
            var config = app.Configuration == null ? null : new ConfigSerializer().Deserialize(app.Configuration, app.AppDefinitions);
            return (config, config?.GetLists().FirstOrDefault(x => x.Id == listId));
        }

        /// <summary>
        /// Applies the change to the list's rows and gives the file's new content, or null when no row holds the id
        /// values; the first matching row is changed or deleted. Keys are the list's 1-based columns.
        /// </summary>
        public static async Task<byte[]> ApplyAsync(byte[] file, AppConfig config, ListConfig list, AppListRowLogEntryAction action, ListDataPatchRowRequest change)
        {
            var workbook = new XlsFileWorkbookService().ParseXlsFile(file);
            var adapter = WorkbookListAdapter.FromAppConfig(list, config, workbook);
            var idValues = new ListRowData(change.IdValues ?? new Dictionary<string, object>());
            var data = new ListRowData(change.Data ?? new Dictionary<string, object>());
            try
            {
                switch (action)
                {
                    case AppListRowLogEntryAction.Added:
                        await adapter.CreateRowAsync(data);
                        break;
                    case AppListRowLogEntryAction.Changed:
                        adapter.UpdateRow(idValues, data, ListAdapterMultiMatchBehavior.TakeFirstMatch);
                        break;
                    default:
                        await adapter.DeleteRowAsync(idValues, ListAdapterMultiMatchBehavior.TakeFirstMatch, true);
                        break;
                }
            }
            catch (ListRowNotFoundException)
            {
                return null;
            }

            // Saving recalculates the workbook, so the stored formula results follow the change.
            using var stream = new MemoryStream();
            await workbook.SaveAsync(stream);
            return stream.ToArray();
        }
    }
}
