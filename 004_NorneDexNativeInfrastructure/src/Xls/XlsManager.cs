using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexCel.Core;
using FlexCel.Pdf;
using FlexCel.Render;
using FlexCel.XlsAdapter;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Migration;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DTO;
using NorneDex.Shared.Util;
using Xamarin.Essentials;
using FileAccess = NorneDex.Native.Domain.FileSystem.FileAccess;

namespace NorneDex.Native.Infrastructure.Xls
{
	internal class XlsManager : IXlsManager
	{
		private const string FromCellCommand = "fromcell:";

		public bool FFileLoaded { get; private set; }
		public XlsFile XlsFile { get; }
		public bool HasChanges { get; set; }

		private readonly AsyncLock _recalcLock = new AsyncLock();

		public XlsManager(bool manualRecalculation = false)
		{
			try
			{
				XlsFile = new XlsFile(true);
				XlsFile.IgnoreFormulaText = true;
				if (manualRecalculation)
				{
					XlsFile.RecalcMode = TRecalcMode.Manual;
				}
				XlsFile.NewFile(1);
				Workbook = new XlsFileWorkbook(XlsFile);
			}
			catch (Exception ex)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "XlsManager", ex);
#if DEBUG
				throw;
#endif
			}
		}

		public IWorkbook Workbook { get; }

		public object GetCellValueResolved(XlsCell cell)
		{
			object result = GetCellValue(ExcelCoordinates.FromCell(cell));
			if (result is TFormula f)
			{
				result = f.Result;
			}
			if (result is TRichString s)
			{
				result = s.Value;
			}
			return result;
		}

		public string GetCellText(XlsCell cell)
		{
			return GetCellValueAsStringNative(ExcelCoordinates.FromCell(cell));
		}

		public DateTime ConvertToDateTime(double value)
		{
			return FlxDateTime.FromOADate(value, XlsFile.OptionsDates1904);
		}

		public DateTime? ConvertToDateTime(double? value)
		{
			if (value.HasValue)
			{
				return ConvertToDateTime(value.Value);
			}
			return null;
		}

		public XlsRange ParseRange(string address)
		{
			if (address is null)
			{
				throw new ArgumentNullException(nameof(address));
			}

			if (GetAddressInfo(address, out string sheet, out string from, out string to))
			{
				int sheetIndex = -1;
				if (!string.IsNullOrEmpty(sheet))
				{
					sheetIndex = XlsFile.GetSheetIndex(sheet, false);
				}
				TCellAddress fromCell = new TCellAddress
				{
					CellRef = from
				};

				TCellAddress toCell = new TCellAddress
				{
					CellRef = string.IsNullOrEmpty(to) ? from : to
				};

				XlsCell cell = new XlsCell(sheetIndex, fromCell.Col, fromCell.Row);
				int width = toCell.Col - fromCell.Col + 1;
				int height = toCell.Row - fromCell.Row + 1;

				return new XlsRange(cell, width, height);
			}

			throw new Exception("Invalid range: " + address);
		}

		public void SetCellValue(int aSheetIndex, int aRowIndex, int aColumnIndex, object aObjectValue)
		{
			int oldSheetIndex = -1;
			if (aSheetIndex > 0 && XlsFile.ActiveSheet != aSheetIndex)
			{
				oldSheetIndex = XlsFile.ActiveSheet;
				XlsFile.ActiveSheet = aSheetIndex;
			}

			XlsFile.SetCellValue(aRowIndex, aColumnIndex, aObjectValue);
			if (oldSheetIndex > -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
		}

		public void SetCellValue(ExcelCoordinates aCoordinates, object aObjectValue)
		{
			int oldSheetIndex = -1;
			if (aCoordinates.SheetIndex > 0 && XlsFile.ActiveSheet != aCoordinates.SheetIndex)
			{
				oldSheetIndex = XlsFile.ActiveSheet;
				XlsFile.ActiveSheet = aCoordinates.SheetIndex;
			}

			XlsFile.SetCellValue(aCoordinates.RowIndex, aCoordinates.ColumnIndex, aObjectValue);
			if (oldSheetIndex > -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
		}

		public void SetActiveSheetByName(string aSheetName)
		{
			if (String.IsNullOrEmpty(aSheetName))
			{
				return;
			}
			try
			{
				XlsFile.ActiveSheetByName = aSheetName;
			}
			catch (Exception e)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, $"{nameof(XlsManager)}.{nameof(SetActiveSheetByName)}", e);
			}
		}

		public object GetCellValue(int aSheetIndex, int aRowIndex, int aColumnIndex)
		{
			int oldSheetIndex = -1;
			if (aSheetIndex > 0 && XlsFile.ActiveSheet != aSheetIndex)
			{
				oldSheetIndex = XlsFile.ActiveSheet;
				XlsFile.ActiveSheet = aSheetIndex;
			}

			object result = XlsFile.GetCellValue(aRowIndex, aColumnIndex);
			if (oldSheetIndex > -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
			return result;
		}

		public object GetCellValue(ExcelCoordinates aCoordinates)
		{
			int oldSheetIndex = -1;
			if (aCoordinates.SheetIndex > 0 && XlsFile.ActiveSheet != aCoordinates.SheetIndex)
			{
				oldSheetIndex = XlsFile.ActiveSheet;
				XlsFile.ActiveSheet = aCoordinates.SheetIndex;
			}

			object result = XlsFile.GetCellValue(aCoordinates.RowIndex, aCoordinates.ColumnIndex);
			if (oldSheetIndex != -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
			return result;
		}

		public string GetCellValueAsString(ExcelCoordinates aCoordinates)
		{
			int oldSheetIndex = -1;
			string result = "";
			try
			{
				if (aCoordinates.SheetIndex > 0 && XlsFile.ActiveSheet != aCoordinates.SheetIndex)
				{
					oldSheetIndex = XlsFile.ActiveSheet;
					XlsFile.ActiveSheet = aCoordinates.SheetIndex;
				}

				object value = XlsFile.GetCellValue(aCoordinates.RowIndex, aCoordinates.ColumnIndex);
				if (value != null)
				{
					result = value.ToString();
				}
			}
			catch (Exception e)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, $"{nameof(XlsManager)} {nameof(GetCellValueAsString)}2", e);
#if DEBUG
				throw;
#endif
			}
			if (oldSheetIndex != -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
			return result;
		}

		public string GetCellValueAsStringNative(int aSheetIndex, int aRowIndex, int aColumnIndex)
		{
			int oldSheetIndex = -1;
			string result = "";
			try
			{
				if (aSheetIndex > 0 && XlsFile.ActiveSheet != aSheetIndex)
				{
					oldSheetIndex = XlsFile.ActiveSheet;
					XlsFile.ActiveSheet = aSheetIndex;
				}

				TRichString str = XlsFile.GetStringFromCell(aRowIndex, aColumnIndex);
				if (str != null)
				{
					result = str.Value;
				}
			}
			catch (Exception e)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, $"{nameof(XlsManager)} {nameof(GetCellValueAsString)}", e);
#if DEBUG
				throw;
#endif
			}
			if (oldSheetIndex != -1)
			{
				XlsFile.ActiveSheet = oldSheetIndex;
			}
			return result;
		}

		public string GetCellValueAsStringNative(ExcelCoordinates aCoordinates)
		{
			return GetCellValueAsStringNative(aCoordinates.SheetIndex, aCoordinates.RowIndex, aCoordinates.ColumnIndex);
		}

		public string GetFromCellStringValue(string rawValue)
		{
			if (rawValue is null)
			{
				return null;
			}

			MustacheTemplate template = new MustacheTemplate(FromCellMigration.ParseFromCell(rawValue));
			foreach (Mustache mustache in template.Mustaches.Where(FromCellFilter))
			{
				string cellCoords = mustache.Token.Substring(FromCellCommand.Length);
				if (Workbook.TryParseCell(
					cellCoords,
					out SheetCell cell))
				{
					mustache.Replacement = Workbook.GetCellText(cell) ?? "";
				}
			}
			return template.Assemble();
		}

		private static bool GetAddressInfo(string aAddress, out string aSheetName, out string aFromCell, out string aToCell)
		{
			aSheetName = "";
			aFromCell = "";
			aToCell = "";
			string range = aAddress;
			if (aAddress.Contains("!"))
			{
				var arr = aAddress.Split('!');
				aSheetName = arr[0];
				if (aSheetName.StartsWith("'") && aSheetName.EndsWith("'"))
				{
					aSheetName = aSheetName.Substring(1, aSheetName.Length - 2);
				}
				range = arr[1];
			}

			if (range.Contains(":"))
			{
				String[] arrRange = range.Split(':');
				aFromCell = arrRange[0];
				if (arrRange.Length > 1)
				{
					aToCell = arrRange[1];
				}
			}
			else
			{
				aFromCell = range;
			}

			return aFromCell.Length > 0;
		}

		public ExcelCoordinates GetAddressCoordinate(string aAddress, out bool outSuccess)
		{
			if (GetAddressInfo(aAddress, out string sheetName, out string lFromCell, out _))
			{
				TCellAddress lCellAddress = new TCellAddress();
				lCellAddress.CellRef = lFromCell;
				outSuccess = true;

				int sheetIndex = -1;
				if (sheetName.Length > 0)
				{
					sheetIndex = XlsFile.GetSheetIndex(sheetName, false);

				}
				ExcelCoordinates lCoord = new ExcelCoordinates(sheetIndex, lCellAddress.Row, lCellAddress.Col);
				return lCoord;
			}

			outSuccess = false;
			return new ExcelCoordinates(-1, 1, 1);
		}

		public async Task<string> OpenFromStreamAsync(Stream aStream)
		{
			try
			{
				if (XlsFile != null)
				{
					// get excel password
					try
					{
						string excelPassword = await ServiceLocatorCore.KeychainService.GetAsync("excelpassword");
						if (!string.IsNullOrWhiteSpace(excelPassword))
						{
							XlsFile.Protection.OpenPassword = excelPassword;
						}
					}
					catch (Exception e)
					{
						ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to load excel password", e);
						ServiceLocatorCore.TelemetryService.TrackEvent("error-loadpassword", e);
					}

					while (true)
					{
						try
						{
							await Task.Run(() => XlsFile.Open(aStream));
							break;
						}
						catch (FlexCelXlsAdapterException ex)
							when (ex.ErrorCode == XlsErr.ErrInvalidPassword)
						{
							// show password dialog
							var result = await ServiceLocatorCore.MessageDialogService.ShowPasswordDialogAsync(Strings.ExcelPasswordTitle,
								Strings.ExcelPasswordMessage);
							try
							{
								if (result.RememberPassword && !string.IsNullOrWhiteSpace(result.Password))
								{
									await ServiceLocatorCore.KeychainService.SetAsync("excelpassword", result.Password);
								}
							}
							catch (Exception e)
							{
								ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to save excel password", e);
								ServiceLocatorCore.TelemetryService.TrackEvent("error-savepassword", e);
							}

							XlsFile.Protection.OpenPassword = result.Password;
							aStream.Seek(0, SeekOrigin.Begin);
						}
					}
				}
				FFileLoaded = true;
				return "";
			}
			catch (Exception e)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, $"{nameof(XlsManager)}2 OpenFile", e);
				return "error";
			}
		}

		public async Task<string> SaveFileToStream(string aFileName, MemoryStream stream)
		{
			try
			{
				await Task.Run(() => { XlsFile.Save(stream); });
				return "";
			}
			catch (Exception e)
			{
				ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Error with SymbolFont", e);
				return "error";
			}
		}

		public async Task RecalcAsync(CancellationToken cancellationToken = default)
		{
			using (await _recalcLock.LockAsync(cancellationToken))
			{
				cancellationToken.ThrowIfCancellationRequested();
				await Workbook.RecalculateAsync(true);
				cancellationToken.ThrowIfCancellationRequested();
			}
		}

		public async Task<IFile> ExportExcelAsync(AppPublic app)
		{
			if (app is null)
			{
				throw new ArgumentNullException(nameof(app));
			}
			IFile file = await CreateExportFileAsync(app, ".xlsx");

			using (Stream stream = await file.OpenAsync(FileAccess.ReadAndWrite))
			{
				XlsFile.Save(stream);
			}

			return file;
		}

		public async Task<IFile> ExportPdfAsync(AppPublic app, string sheetName, string fileName = null)
		{
			if (app is null)
			{
				throw new ArgumentNullException(nameof(app));
			}

			// set sheet if required
			int? oldSheetIndex = null;
			if (!string.IsNullOrEmpty(sheetName) && XlsFile.ActiveSheetByName != sheetName)
			{
				oldSheetIndex = XlsFile.ActiveSheet;
				XlsFile.ActiveSheetByName = sheetName;
			}

			IFile file = await CreateExportFileAsync(app, ".pdf", fileName);
			using (Stream stream = await file.OpenAsync(FileAccess.ReadAndWrite))
			using (FlexCelPdfExport pdf = new FlexCelPdfExport(XlsFile))
			{
				pdf.FontMapping = TFontMapping.ReplaceAllFonts;
				pdf.FallbackFonts += ";Open Sans;Noto Emoji";

				if (DeviceInfo.Platform == DevicePlatform.Android)
				{
					byte[] fontDataOpenSans = await ServiceLocatorCore.FileSystemService.GetFontDataAsync("OpenSans.ttf");
					byte[] fontDataNotoEmoji = await ServiceLocatorCore.FileSystemService.GetFontDataAsync("NotoEmoji.ttf");

					pdf.GetFontData += (object s, GetFontDataEventArgs e) =>
					{
						if (e.InputFont.Name == "Noto Emoji")
						{
							e.FontData = fontDataNotoEmoji;
						}
						else
						{
							e.FontData = fontDataOpenSans;
						}
					};
				}

				if (await ShouldAddPdfWatermarkAsync(app))
				{
					pdf.BeforeGeneratePage += XlsFileWorkbook.AddWatermark();
				}

				pdf.Export(stream);

				// set sheet back
				if (oldSheetIndex.HasValue)
				{
					XlsFile.ActiveSheet = oldSheetIndex.Value;
				}
			}

			return file;
		}

		private static async Task<bool> ShouldAddPdfWatermarkAsync(AppPublic app)
		{
			if (app is null)
			{
				throw new ArgumentNullException(nameof(app));
			}

			ResourceSettings resourceSettings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(
				app.Id);
			AppEvaluationStatus status = resourceSettings.EvaluationStatus;
			return status?.Branding == Shared.DTO.Enums.Branding.Open;
		}

		private bool FromCellFilter(Mustache m)
		{
			return m.Token.StartsWith(FromCellCommand, StringComparison.OrdinalIgnoreCase);
		}

		public bool ContainsFromCell(string rawValue)
		{
			if (rawValue is null)
			{
				return false;
			}

			MustacheTemplate template = new MustacheTemplate(FromCellMigration.ParseFromCell(rawValue));
			return template.Mustaches.Any(FromCellFilter);
		}

		private async Task<IFile> CreateExportFileAsync(AppPublic app, string extension, string fileName = null)
		{
			if (app is null)
			{
				throw new ArgumentNullException(nameof(app));
			}

			if (extension is null)
			{
				throw new ArgumentNullException(nameof(extension));
			}

			fileName = FileNameHelper.GetExportFileName(extension, fileName, app.Name);

			IFolder exportFolder = await ServiceLocatorCore.FileSystemService.GetExportFolderAsync();
			return await exportFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
		}
	}
}
