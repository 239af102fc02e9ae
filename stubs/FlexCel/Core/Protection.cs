// Stands in for FlexCel's workbook protection objects: the open password and the sheet's contents protection.
namespace FlexCel.Core
{
    /// <summary>
    /// Protection of a workbook: the password used to open an encrypted file, and the active sheet's protection.
    /// </summary>
    public class TProtection
    {
        private readonly ExcelFile _file;

        internal TProtection(ExcelFile file)
        {
            _file = file;
        }

        /// <summary>
        /// Password tried by the next Open when the file is encrypted.
        /// </summary>
        public string OpenPassword { get; set; }

        public TSheetProtectionOptions GetSheetProtectionOptions()
        {
            return new TSheetProtectionOptions { Contents = _file.IsActiveSheetProtected() };
        }
    }

    public class TSheetProtectionOptions
    {
        /// <summary>
        /// True when the sheet protects its cells: locked cells can't be changed.
        /// </summary>
        public bool Contents { get; set; }
    }
}
