/*
 * Builds a dialog that edits one row of a list backed by a spreadsheet, creating an editor for
 * each detail column that maps to a cell in the row and whose cell is not calculated. A save
 * button in the title bar finds the editors whose values changed and sends a patch request to the
 * server. The request uses the row's current values as identifiers and the changed values as data.
 * After the server call succeeds it commits the editors, writes the whole workbook back to the
 * app's stored content, refreshes and closes. Errors are logged and shown to the user, and the
 * dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.List;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DTO.ListData;
using SheetCell = NorneDex.Shared.DAL.Spreadsheets.SheetCell;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Row editor whose list configuration and element defaults come from the type parameters of
    /// the shared element context.
    /// </summary>
    public class EditDialog<TConfig, TDefaultConfig> : Legacy.Dialogs.DialogStackView, IEditDialog
        where TConfig : ListConfig
        where TDefaultConfig : ElementDefaults
    {
        readonly CoreElementContext<TConfig, TDefaultConfig> _context;
        readonly IListAdapter2 _listAdapter;
        readonly IXlsManager _xlsManager;

        public EditDialog(
            CoreElementContext<TConfig, TDefaultConfig> context,
            IXlsManager xlsManager,
            IListAdapter2 listAdapter)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _xlsManager = xlsManager ?? throw new ArgumentNullException(nameof(xlsManager));
            _listAdapter = listAdapter ?? throw new ArgumentNullException(nameof(listAdapter));
        }

        public void Init(
            int adapterIndex,
            List<DetailColumnInformation> detailColumns,
            Action refreshExcelContentAction)
        {
            var viewModels = new List<IEditor>();

            // Closing hides this dialog through the app view model, which is the same call a
            // successful save ends with.
            CloseCallback = () => _context.AppViewModel.HideDetailDialog(this);

            foreach (var column in detailColumns)
            {
                // A column without an adapter index has no cell in the row, so it gets no editor.
                if (!column.AdapterIndex.HasValue)
                    continue;

                var cell = _listAdapter.GetCell(adapterIndex, column.AdapterIndex.Value);
                // Calculated cells hold formula results, so they are never edited here and are
                // also left out of the identifier values sent later.
                if (_xlsManager.Workbook.IsCellCalculated(cell))
                    continue;

                var headerText = column.GetHeaderText();

                // The definitions are built from config. For a barcode column with empty values
                // allowed, this gives
                // "allowemptyvalue=True;valuefontsize=18;showbarcodebutton=True".
                var valueDefinitions = new Definitions($"allowemptyvalue={_context.ElementConfigurator.Config.AllowEmptyValues};" +
                                                       $"valuefontsize=18;" +
                                                       $"showbarcodebutton={column.Type == ColumnType.Barcode}");
                var appExcelContentItem = new NorneDex.Shared.DAL.Configuration.XmlModel.AppExcelContentItem { Definitions = valueDefinitions.RawData };
                var viewModel = ServiceLocator.ViewModelFactoryService.CreateEditorViewModel(_context, _xlsManager,
                    cell, headerText, column.Type, valueDefinitions, appExcelContentItem);
                // The cell's current value is loaded into the view model before its view is
                // created.
                viewModel.LoadValue();

                var editor = LocalServiceLocator.ViewFactoryService.CreateEditorView(viewModel);

                // Every view model is tracked, including ones whose editor is not shown, and all
                // of them take part in the change check on save.
                viewModels.Add(viewModel);

                if (column.Permissions == ColumnPermissions.ReadWrite)
                    ContentLayout.Children.Add(editor);
            }

            TitleBar.SecondaryButtons.Add(new FlatButton
            {
                Text = "\uE64B",
                Command = new AsyncCommand(async () =>
                {
                    // Returns at once if a save is already running, so a second tap cannot send a
                    // second patch.
                    if (TitleBar.IsBusy) return;

                    try
                    {
                        TitleBar.IsBusy = true;

                        // If nothing changed, no request is sent and the code goes straight to
                        // refresh and close.
                        var changedViewModels = viewModels.Where(x => x.IsChanged()).ToArray();

                        if (changedViewModels.Any())
                        {
                            var request = new ListDataPatchRowRequest
                            {
                                IdValues = new Dictionary<string, object>(),
                                Data = new Dictionary<string, object>()
                            };

                            // Config column indexes are 1-based, and the adapter is 0-based. Index
                            // 3 reads adapter column 2 and is sent under key "3".
                            foreach (var index in _context.ElementConfigurator.Config.GetAllColumnIndexes())
                            {
                                var cell = _listAdapter.GetCell(adapterIndex, index - 1);

                                if (_xlsManager.Workbook.IsCellCalculated(cell))
                                    continue;

                                var key = index.ToString(CultureInfo.InvariantCulture);
                                request.IdValues[key] = _xlsManager.Workbook.GetCellValue(cell);
                            }

                            foreach (var viewModel in changedViewModels)
                            {
                                // Converts the absolute sheet column to a 1-based position inside
                                // the data block. If the block starts at column 4 and the cell is
                                // in column 6, then 6 - 4 + 1 = 3, which matches the "3" key used
                                // in IdValues.
                                var index = viewModel.Cell.Column - _listAdapter.DataBlock.Location.Column + 1;
                                var key = index.ToString(CultureInfo.InvariantCulture);
                                request.Data[key] = viewModel.ConvertNewValueToNative();
                            }

                            // The patch is sent before any local commit. If it throws, SaveValue
                            // is skipped and nothing is written to the stored content.
                            await new ListRowPatchApiCommand(
                                ServiceLocatorCore.ApiClientFactory,
                                ServiceLocatorCore.DataProviderFactory,
                                ServiceLocatorCore.ProfileManager)
                                .ExecuteAsync(
                                    _context.App.Id,
                                    _context.ElementConfigurator.Config.Id,
                                    request,
                                    _context.App.SpreadsheetUrl);

                            foreach (var viewModel in changedViewModels)
                            {
                                viewModel.SaveValue();
                            }

                            // Serializes the entire workbook and stores it as this app's content.
                            using (MemoryStream stream = new MemoryStream())
                            {
                                await _xlsManager.SaveFileToStream(null, stream);
                                await ServiceLocatorCore.InstallationService.GetAppInstaller(_context.App.Id)
                                    .SaveContentAsync(stream.ToArray());
                            }
                        }
                            
                        // Runs after every save without an error, even when no request was sent.
                        refreshExcelContentAction?.Invoke();
                            
                        await _context.AppViewModel.HideDetailDialog(this);
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure and shows a message. The dialog is not hidden, so the
                        // user can retry.
                        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Edit row", ex);
                            
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(NorneDex.Native.Domain.Resources.Strings.Error,
                            ErrorMessageHandler.GetErrorMessage(ex));
                    }
                    finally
                    {
                        // Always clears the busy flag so the save button works again after a
                        // success or a failure.
                        TitleBar.IsBusy = false;
                    }
                })
            });

            TitleBar.Title = NorneDex.Native.Domain.Resources.Strings.Edit;
        }
    }
}
