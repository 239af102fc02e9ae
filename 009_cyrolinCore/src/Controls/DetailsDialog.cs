/*
 * Builds a read-only detail view for one list row, with an optional map, its field views, an
 * optional button that fetches more data, and edit and delete actions in the title bar. InitAsync
 * does all of the work and must run before the dialog is shown, because it fills ContentLayout and
 * TitleBar. Cell values come from _listAdapter and are read through _xlsManager.Workbook. Deleting
 * a row calls the server first, then removes the row from the local workbook, saves the workbook
 * back to the installed app, and asks the caller to refresh the list. TitleBar.IsBusy is shared by
 * the button handlers so that only one long action runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Model;
using static NorneDex.Native.Application.ServiceLocator;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Fields;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.List;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DTO.ListData;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using cyrolin.Core.Legacy;
using cyrolin.Core.Legacy.Dialogs;
using Position = NorneDex.Shared.DAL.Configuration.Position;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Detail dialog for a single row of a list element, generic over the list configuration and
    /// its element defaults.
    /// </summary>
    public class DetailsDialog<TConfig, TDefaultConfig> : DialogStackView, IDetailsDialog
        where TDefaultConfig : ElementDefaults
        where TConfig : ListConfig
    {
        /// <summary>
        /// Holds the app, the app view model and the list configuration that InitAsync and its
        /// handlers read.
        /// </summary>
        private readonly CoreElementContext<TConfig, TDefaultConfig> _context;
        /// <summary>
        /// Gives the workbook used to read cell values and to check calculated cells, and saves the
        /// workbook after a delete.
        /// </summary>
        private readonly IXlsManager _xlsManager;
        /// <summary>
        /// Maps a row index and a zero-based column index to a workbook cell, and lists the rows to
        /// decide whether this is the last one.
        /// </summary>
        private readonly IListAdapter2 _listAdapter;

        /// <summary>
        /// Throws ArgumentNullException if any dependency is null, so the handlers set up later
        /// never need null checks on these fields.
        /// </summary>
        public DetailsDialog(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _xlsManager = xlsManager ?? throw new ArgumentNullException(nameof(xlsManager));
            _listAdapter = listAdapter ?? throw new ArgumentNullException(nameof(listAdapter));
        }

        /// <summary>
        /// Fills the dialog for the row at adapterIndex. detailColumns sets the order of the
        /// fields, and that order also decides the title. openEditDialogAction and
        /// refreshExcelContentAction may be null. When the action is missing, the edit button does
        /// nothing and no list refresh happens after a delete.
        /// </summary>
        public async Task InitAsync(int adapterIndex, Position position, List<DetailColumnInformation> detailColumns, string imageUrlPrefix, Func<int, Task> openEditDialogAction, Action refreshExcelContentAction)
        {
            // Collects the field view models in column order so the title can be taken from the
            // first text field at the end.
            var viewModels = new List<FieldViewModel>();

            // Closing the dialog hands it back to the app view model, which is the same step a
            // successful delete ends with.
            CloseCallback = () =>
            {
                _context.AppViewModel.HideDetailDialog(this);
            };

            // show the user's position on the map only when permitted
            var isLocationEnabled = await ServiceLocatorCore.LocationService.LocationPermissionsGrantedAsync();

            // Each column adds at most one view. Location columns use the position argument. All
            // other columns read their cell through AdapterIndex.
            foreach (DetailColumnInformation detailColumnInformation in detailColumns)
            {
                if (detailColumnInformation.Type == ColumnType.Location)
                {
                    // A position of exactly (0, 0) counts as no location, so no map is added. A
                    // map appears when either coordinate is non-zero.
                    if (position.Latitude != 0.0d || position.Longitude != 0.0d)
                    {
                        var map = new BasicMap
                        {
                            IsShowingUser = isLocationEnabled,
                            HeightRequest = ServiceLocatorCore.DisplayMetricsService.ScaleFontSize(180),
                            BackgroundColor = Color.FromHex("#E2E2E2")
                        };

                        map.SetAddress(position.ToFormsPosition(), "Position");
                        map.MapType = MapType.Street;

                        ContentLayout.Children.Add(map);
                    }

                }
                else
                {
                    // text column
                    if (detailColumnInformation.AdapterIndex != null)
                    {
                        // A text column without an AdapterIndex is skipped silently. AdapterIndex
                        // is passed through as given, with no -1 shift, unlike the SDK id and key
                        // columns below.
                        var cell = _listAdapter.GetCell(adapterIndex, detailColumnInformation.AdapterIndex.Value);

                        var value = _xlsManager.Workbook.GetCellValue(cell);

                        // do not display empty values in the list view
                        if (value != null)
                        {
                            // do not show empty fields in the list view
                            if (!(value is string stringValue) || !string.IsNullOrWhiteSpace(stringValue))
                            {
                                // Only non-null values are used, and strings that are not
                                // whitespace. Non-string values such as 0 or false are still
                                // shown.
                                var viewModel = ViewModelFactoryService.CreateFieldViewModel(_context, _xlsManager, cell, detailColumnInformation.Type, imageUrlPrefix);

                                // The header text becomes an upper-case caption, or null if the
                                // column has no header.
                                viewModel.Caption = detailColumnInformation.GetHeaderText()?.ToUpper();

                                var view = LocalServiceLocator.ViewFactoryService.CreateFieldView(viewModel);

                                viewModels.Add(viewModel);

                                // add control after value has been set, generators can rely on value being present
                                ContentLayout.Children.Add(view);
                            }
                        }
                    }
                }
            }

            // The extra data button is added only when both the SDK service URL and the SDK id
            // column are configured.
            var apiUrl = _context.ElementConfigurator.Config.SdkServiceUrl;
            if (apiUrl != null)
            {
                var detailId = _context.ElementConfigurator.Config.SdkIdColumn;
                if (detailId.HasValue)
                {
                    // add reload button (readonly) behind the fields
                    var reloadButton = new Button
                    {
                        Text = "Daten laden",
                        Style = (Style)Application.Current.Resources["PrimaryButtonStyle"],
                        Margin = new Thickness(50, 20)
                    };

                    // Reads the row id, appends it to the service URL, fetches JSON and shows it
                    // indented in a message dialog. Any failure is logged and shown as an error.
                    reloadButton.Clicked += async (s, e) =>
                    {
                        // A second click while an action is running is ignored rather than queued.
                        if (TitleBar.IsBusy)
                        {
                            return;
                        }

                        try
                        {
                            TitleBar.IsBusy = true;

                            // read row id
                            var cell = _listAdapter.GetCell(adapterIndex, _context.ElementConfigurator.Config.SdkIdColumn.Value - 1);
                            // SdkIdColumn is one-based, hence the -1 above. A configured column 3
                            // reads adapter column 2.
                            var value = _xlsManager.Workbook.GetCellValue(cell);

                            // The id is formatted with the invariant culture, so a cell holding
                            // 42.0 adds "42" to the URL, and 1.5 adds "1.5" rather than a comma
                            // form.
                            var url = _context.ElementConfigurator.Config.SdkServiceUrl + Convert.ToString(value, CultureInfo.InvariantCulture);

                            // A new client is made for each click and disposed after the dialog
                            // closes. The Token header is sent only when a token is configured.
                            using (var httpClient = new HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler(true)))
                            {
                                if (_context.ElementConfigurator.Config.SdkServiceToken != null)
                                {
                                    httpClient.DefaultRequestHeaders.Add("Token", _context.ElementConfigurator.Config.SdkServiceToken);
                                }

                                string result = await httpClient.GetStringAsync(url);
                                // A response that is not valid JSON makes JToken.Parse throw, so
                                // the catch block shows an error instead of raw text.
                                var formattedJson = JToken.Parse(result).ToString(Newtonsoft.Json.Formatting.Indented);

                                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync("Zustzliche Daten", formattedJson);
                            }
                        }
                        catch (Exception exception)
                        {
                            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "SDK PoC service", exception);

                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exception));
                        }
                        finally
                        {
                            // Reset in finally so an error does not leave the title bar stuck in
                            // its busy state.
                            TitleBar.IsBusy = false;
                        }
                    };

                    ContentLayout.Children.Add(reloadButton);
                }
            }

            // edit action
            if (_context.AppConfig.AllowPushToServer)
            {
                // edit row
                TitleBar.SecondaryButtons.Add(new FlatButton
                {
                    Text = "\uE60B",
                    Command = new AsyncCommand(async () =>
                    {
                        // The edit command does not set IsBusy itself. It only declines to start
                        // while another action holds it.
                        if (TitleBar.IsBusy)
                        {
                            return;
                        }

                        if (openEditDialogAction != null)
                        {
                            await openEditDialogAction(adapterIndex);
                        }
                    })
                });

                // the last remaining row cannot be deleted
                var isLastRow = !_listAdapter.EnumerateRows().Skip(1).Any();

                // Delete asks for confirmation, deletes on the server, mirrors the delete in the
                // local workbook, saves it, refreshes the list and closes the dialog, in that
                // order.
                var deleteButton = new FlatButton
                {
                    Text = "\uE63A",
                    Command = new AsyncCommand(async () =>
                    {
                        // isLastRow was computed once when the dialog opened. The check comes
                        // before the busy check, so the message appears even while another action
                        // runs.
                        if (isLastRow)
                        {
                            // at least one row must be present in the list, to be able to add new entries
                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Strings.ListRowDeleteMessageLastRow);
                            return;
                        }

                        if (TitleBar.IsBusy)
                        {
                            return;
                        }

                        try
                        {
                            TitleBar.IsBusy = true;

                            var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.ListRowDelete, Strings.ListRowDeleteMessage, Strings.Yes, Strings.No);

                            // Anything other than the first option (Yes) cancels without changes.
                            if (result != MessageDialogResult.Option1)
                            {
                                return;
                            }

                            var deleteModel = new ListDataDeleteRowRequest
                            {
                                IdValues = new Dictionary<string, object>()
                            };

                            // use all columns as primary key, so that this row is unique
                            foreach (var primaryKeyColumn in _context.ElementConfigurator.Config.GetAllColumnIndexes())
                            {
                                // Config columns are one-based and the adapter is zero-based. The
                                // dictionary key keeps the one-based number, so column 3 is read
                                // from adapter column 2 and stored under "3".
                                var cell = _listAdapter.GetCell(adapterIndex, primaryKeyColumn - 1);

                                // do not include calculated values, otherwise delete call is rejected by adapter
                                if (!_xlsManager.Workbook.IsCellCalculated(cell))
                                {
                                    var columnId = primaryKeyColumn.ToString(CultureInfo.InvariantCulture);
                                    ((Dictionary<string, object>)deleteModel.IdValues)[columnId] = _xlsManager.Workbook.GetCellValue(cell);
                                }
                            }

                            // run delete on server
                            await new ListRowDeleteApiCommand(ServiceLocatorCore.ApiClientFactory, ServiceLocatorCore.DataProviderFactory, ServiceLocatorCore.ProfileManager)
                                .ExecuteAsync(_context.App.Id, _context.ElementConfigurator.Config.Id, deleteModel, _context.App.SpreadsheetUrl);

                            // simulate adapter delete (this would also resync)
                            var listAdapter = WorkbookListAdapter.FromAppConfig(_context.ElementConfigurator.Config.Id, _context.AppConfig, _xlsManager.Workbook);
                            // A fresh adapter over the same workbook removes the matching row.
                            // ThrowException makes the delete fail if the key values match more
                            // than one row.
                            var deleted = await listAdapter.DeleteRowAsync(new ListRowData((Dictionary<string, object>)deleteModel.IdValues), ListAdapterMultiMatchBehavior.ThrowException, true);

                            // write excel content back to file for local usage
                            using (var memoryStream = new MemoryStream())
                            {
                                // The whole workbook is written to memory so its bytes can replace
                                // the installed file.
                                await _xlsManager.SaveFileToStream(null, memoryStream);

                                // overwrite installed xls file with new content
                                await ServiceLocatorCore.InstallationService.GetAppInstaller(_context.App.Id).SaveContentAsync(memoryStream.ToArray());
                            }

                            // rebind list
                            refreshExcelContentAction?.Invoke();

                            // close this dialog
                            await _context.AppViewModel.HideDetailDialog(this);
                        }
                        catch (Exception exception)
                        {
                            // Errors from any step, from confirmation through saving, end here.
                            // The dialog stays open and the user sees the error text.
                            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Delete row", exception);

                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(exception));
                        }
                        finally
                        {
                            // Always cleared, including when the user cancels at the confirmation
                            // prompt.
                            TitleBar.IsBusy = false;
                        }
                    })
                };

                // On the last row the button stays active, since its command shows the
                // explanation, and it is only greyed out with the separator colour.
                if (isLastRow)
                {
                    deleteButton.TextColor = (Color)Application.Current.Resources["LightSeparatorColor"];
                }

                TitleBar.SecondaryButtons.Add(deleteButton);
            }

            // The title is the value of the first text field that was shown, or null when none was
            // shown.
            TitleBar.Title = viewModels.OfType<TextFieldViewModel>().FirstOrDefault()?.Value;
        }
    }
}
