/*
 * Turns a configured content item into an immutable value. The static factory is the only way to
 * build one: it checks its arguments, turns missing strings into empty ones, and converts the type
 * text and the cell address into an ExcelContentType and ExcelCoordinates.
 */
using System;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Native.Domain.Xls
{
    public class ExcelContentItem
    {
        public string Id { get; }
        public string Name { get; }
        public string Definitions { get; }
        public string DefaultValue { get; }
        public string Address { get; }
        public string InputType { get; }
        public ExcelCoordinates ValueCoordinates { get; }
        public ExcelContentType ContentType { get; }

        private ExcelContentItem(string id, string name, string definition, string inputType, string address,
                                 ExcelContentType contentType, ExcelCoordinates coordinates)
        {
            Id = id;
            Name = name;
            Address = address;
            Definitions = definition;
            InputType = inputType;
            ValueCoordinates = coordinates;
            ContentType = contentType;
        }

        public static ExcelContentItem FromAppExcelContentItem(AppExcelContentItem item, IXlsManager xlsManager)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (xlsManager == null)
            {
                throw new ArgumentNullException(nameof(xlsManager));
            }

            // A null address is treated as empty, and an empty address skips the xls manager
            // lookup and yields coordinates (0, 0, 0); ToDalCell later maps sheet 0 to the
            // workbook's active sheet. The lookup's out value is discarded.
            var address = item.Address ?? string.Empty;
            var contentType = ExcelContentTypeFactory.FromString(item.ContentType);
            var coordinates = address.Length > 0
                ? xlsManager.GetAddressCoordinate(address, out var _)
                : new ExcelCoordinates(0, 0, 0);

            // The item's Caption becomes Name, and null Caption, Definitions and InputType become
            // empty strings.
            return new ExcelContentItem(item.Id, item.Caption ?? string.Empty, item.Definitions ?? string.Empty,
                                        item.InputType ?? string.Empty, address, contentType, coordinates);
        }
    }
}
