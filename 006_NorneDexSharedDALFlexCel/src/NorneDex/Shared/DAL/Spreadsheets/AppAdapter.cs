using System;
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// Connects an app's configuration to its workbook: the cells of its elements, the user e-mail cell, and the
    /// values of its fields keyed by cell address, as calculations and settings store them.
    /// </summary>
    public class AppAdapter
    {
        private readonly AppConfig _appConfig;
        private readonly IWorkbook _workbook;

        public AppAdapter(AppConfig appConfig, IWorkbook workbook)
        {
            _appConfig = appConfig ?? throw new ArgumentNullException(nameof(appConfig));
            _workbook = workbook ?? throw new ArgumentNullException(nameof(workbook));
        }

        /// <summary>
        /// The block of an element's address, read on the element's default sheet; null when it has no address.
        /// </summary>
        public SheetRange? GetRange(ElementConfig element)
        {
            if (element == null) throw new ArgumentNullException(nameof(element));
            if (string.IsNullOrEmpty(element.Address)) return null;
            return _workbook.ParseRange(element.Address, _appConfig.GetDefaultSheetName(element));
        }

        /// <summary>
        /// The top-left cell of an element's address; null when it has no address.
        /// </summary>
        public SheetCell? GetCell(ElementConfig element)
        {
            return GetRange(element)?.Location;
        }

        /// <summary>
        /// Writes the user's e-mail address into the app's user e-mail cell. Returns true when the cell changed.
        /// </summary>
        public bool ImportUserEmail(string email)
        {
            if (_appConfig.UserEmailCell == null || email == null) return false;
            var cell = _workbook.ParseCell(_appConfig.UserEmailCell);
            if (Equals(_workbook.GetCellValue(cell), email)) return false;
            _workbook.SetCellValue(cell, email);
            return true;
        }

        /// <summary>
        /// The values of the app's input and output fields, keyed by the address of their cell with its sheet.
        /// </summary>
        public Dictionary<string, object> ExportValues()
        {
            var values = new Dictionary<string, object>();
            foreach (var field in _appConfig.GetFields())
            {
                var cell = GetCell(field);
                if (cell.HasValue) values[_workbook.GetAddress(cell.Value)] = _workbook.GetCellValue(cell.Value);
            }
            return values;
        }

        /// <summary>
        /// Writes values keyed by cell address, as ExportValues gives them. Keys that are not cell addresses, and
        /// cells that hold formulas, are left out.
        /// </summary>
        public void ImportValues(Dictionary<string, object> values)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));
            foreach (var value in values)
            {
                if (_workbook.TryParseCell(value.Key, out SheetCell cell) && !_workbook.IsCellCalculated(cell))
                {
                    _workbook.SetCellValue(cell, value.Value);
                }
            }
        }
    }
}
