/*
 * Builds a dialog for adding a row to a spreadsheet-backed list and submits it. Init creates one
 * editor for each mapped, non-calculated column of the adapter's first row and seeds defaults from
 * configured cells. The title-bar button then collects the editor values keyed by column position
 * in the data block. It posts them to the API, adds the row to the local workbook, and saves the
 * workbook into the app's installed content. Init must be called before the dialog is shown; it
 * wires up the close callback, the editors and the submit button.
 */
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.List;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DTO.ListData;
using NorneDex.Shared.Util.Xlsx;
using System.Collections.Generic;
using cyrolin.Core.Legacy.Dialogs;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;

namespace cyrolin.Core.Controls
{
    public class AddDialog<TConfig, TDefaultConfig> : DialogStackView, IAddDialog
        where TConfig : ListConfig
        where TDefaultConfig : ElementDefaults
    {
        private readonly CoreElementContext<TConfig, TDefaultConfig> _context;
        private readonly IListAdapter2 _listAdapter;
        private readonly IXlsManager _xlsManager;
        
        #region Constructor

        public AddDialog(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
        {
            _context = context ?? throw new System.ArgumentNullException(nameof(context));
            _xlsManager = xlsManager ?? throw new System.ArgumentNullException(nameof(xlsManager));
            _listAdapter = listAdapter ?? throw new System.ArgumentNullException(nameof(listAdapter));
        }

        public void Init(List<DetailColumnInformation> detailColumns, System.Action refreshExcelContentAction)
        {
            List<IEditor> viewModels = new List<IEditor>();

            // Closing the dialog goes through the app view model, so the dialog is removed from
            // its stack there and not only hidden.
            CloseCallback = () => _context.AppViewModel.HideDetailDialog(this);

            foreach (var column in detailColumns)
            {
                // Columns without an adapter index have no cell to edit or post and are skipped.
                if (!column.AdapterIndex.HasValue)
                    continue;
                
                NorneDex.Shared.DAL.Spreadsheets.SheetCell sheetCell = _listAdapter.GetCell(0, column.AdapterIndex.Value);
                // Row 0 of the adapter is used as the template row. Formula-driven cells get no
                // editor and are not sent with the new row.
                if (!_xlsManager.Workbook.IsCellCalculated(sheetCell))
                {
                    // Built as a semicolon-separated key=value string. The barcode button is
                    // enabled only for barcode columns, and empty values are allowed according to
                    // the list config.
                    NorneDex.Shared.DAL.Configuration.DefinitionsModel.Definitions definitions =
                        new NorneDex.Shared.DAL.Configuration.DefinitionsModel.Definitions($"allowemptyvalue={_context.ElementConfigurator.Config.AllowEmptyValues};"
                            + $"valuefontsize=18;"
                            + $"showbarcodebutton={(column.Type == ColumnType.Barcode)}");

                    var appItem = new NorneDex.Shared.DAL.Configuration.XmlModel.AppExcelContentItem
                    {
                        Definitions = definitions.RawData
                    };

                    var editorViewModel = ServiceLocator.ViewModelFactoryService.CreateEditorViewModel(_context,
                        _xlsManager, sheetCell, column.GetHeaderText(), column.Type, definitions, appItem);
                    var editorView = LocalServiceLocator.ViewFactoryService.CreateEditorView(editorViewModel);

                    viewModels.Add(editorViewModel);

                    // Every editor goes into viewModels and is posted, but only read-write columns
                    // are shown, so other columns still submit their default or initial value.
                    if (column.Permissions == ColumnPermissions.ReadWrite)
                        ContentLayout.Children.Add(editorView);

                    // The default comes from another workbook cell named in the column config; its
                    // current value is read and pushed into the editor.
                    if (column.DefaultValueCell != null)
                    {
                        NorneDex.Shared.DAL.Spreadsheets.SheetCell cell =
                            _xlsManager.Workbook.ParseCell(column.DefaultValueCell);
                        object value = _xlsManager.Workbook.GetCellValue(cell);

                        editorViewModel.SetValueNative(value);
                    }
                }
            }

            TitleBar.SecondaryButtons.Add(new FlatButton
            {
                Text = "\uE64B",
                Command = new AsyncCommand(async () =>
                {
                    // Busy flag guard: a second tap during a running submit returns at once, so
                    // the row is not posted twice.
                    if (TitleBar.IsBusy)
                        return;

                    TitleBar.IsBusy = true;

                    try
                    {
                        var postData = new ListDataPostRowRequest {Data = new Dictionary<string, object>()};

                        foreach (var editor in viewModels)
                        {
                            // The key is the 1-based column position within the data block. An
                            // editor cell in column 5 with the block starting at column 3 gives
                            // the key "3".
                            var idx =
                                        (editor.Cell.Column - _listAdapter.DataBlock.Location.Column + 1)
                                        .ToString(System.Globalization.CultureInfo.InvariantCulture);
                            ((Dictionary<string, object>)postData.Data)[idx] = editor.ConvertNewValueToNative();
                        }

                        // The server post comes first; if it throws, the local workbook is not
                        // changed and the error handler below runs.
                        await new ListRowPostApiCommand(ServiceLocatorCore.ApiClientFactory, ServiceLocatorCore.DataProviderFactory, ServiceLocatorCore.ProfileManager)
                            .ExecuteAsync(_context.App.Id, _context.ElementConfigurator.Config.Id, postData, _context.App.SpreadsheetUrl);

                        // Mirrors the posted row into the local workbook so the installed content
                        // matches the server without reloading.
                        await WorkbookListAdapter
                            .FromAppConfig(_context.ElementConfigurator.Config.Id, _context.AppConfig, _xlsManager.Workbook)
                            .CreateRowAsync(new NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.ListRowData((Dictionary<string, object>)postData.Data));

                        using (var ms = new System.IO.MemoryStream())
                        {
                            // The whole workbook is serialized into memory and saved as the app's
                            // content, so the new row is still there after a restart.
                            await _xlsManager.SaveFileToStream(null, ms);

                            await ServiceLocatorCore.InstallationService.GetAppInstaller(_context.App.Id)
                                .SaveContentAsync(ms.ToArray());
                        }

                        // The caller refreshes its displayed content before the dialog closes.
                        refreshExcelContentAction?.Invoke();

                        await _context.AppViewModel.HideDetailDialog(this);
                    }
                    catch (System.Exception ex)
                    {
                        // Failures are logged and shown to the user, and the dialog stays open so
                        // the user can retry; the finally block always clears the busy state.
                        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Add row", ex);
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                            NorneDex.Native.Domain.Resources.Strings.Error, NorneDex.Native.Application.Model.ErrorMessageHandler.GetErrorMessage(ex));
                    }
                    finally
                    {
                        TitleBar.IsBusy = false;
                    }
                })
            });

            TitleBar.Title = NorneDex.Native.Domain.Resources.Strings.Add;
        }

        #endregion
    }
}
