// Stands in for FlexCel's XlsFile: the workbook class that opens xls and xlsx files (format found from the bytes,
// encrypted files with Protection.OpenPassword) and delimited text. NPOI reads the files.
using System;
using System.IO;
using System.Text;
using FlexCel.Core;
using NPOI;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;

namespace FlexCel.XlsAdapter
{
    public class XlsFile : ExcelFile
    {
        // The password Excel uses for files that are encrypted without one being set.
        private const string DefaultPassword = "VelvetSweatshop";

        /// <summary>
        /// An empty workbook without sheets; NewFile or Open fills it.
        /// </summary>
        public XlsFile()
        {
        }

        /// <summary>
        /// allowOverwritingFiles concerns saving to file names, which the stand-in does not do.
        /// </summary>
        public XlsFile(bool allowOverwritingFiles)
        {
        }

        /// <summary>
        /// Opens an xlsx or xls file; the format is read from the bytes. An encrypted file is opened with
        /// Protection.OpenPassword; when that is missing or wrong, a FlexCelXlsAdapterException with
        /// XlsErr.ErrInvalidPassword is thrown.
        /// </summary>
        public void Open(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            byte[] bytes = buffer.ToArray();
            if (bytes.Length >= 4 && bytes[0] == 'P' && bytes[1] == 'K')
            {
                SetWorkbook(new XSSFWorkbook(new MemoryStream(bytes)));
                return;
            }
            if (bytes.Length < 8 || bytes[0] != 0xD0 || bytes[1] != 0xCF || bytes[2] != 0x11 || bytes[3] != 0xE0)
                throw new InvalidDataException("The file is neither an xlsx nor an xls file");

            var fileSystem = new POIFSFileSystem(new MemoryStream(bytes));
            string password = string.IsNullOrEmpty(Protection.OpenPassword) ? DefaultPassword : Protection.OpenPassword;
            if (fileSystem.Root.HasEntry("EncryptionInfo"))
            {
                var decryptor = Decryptor.GetInstance(new EncryptionInfo(fileSystem));
                if (!decryptor.VerifyPassword(password))
                    throw new FlexCelXlsAdapterException("Invalid password", XlsErr.ErrInvalidPassword);
                SetWorkbook(new XSSFWorkbook(decryptor.GetDataStream(fileSystem)));
                return;
            }
            try
            {
                Biff8EncryptionKey.CurrentUserPassword = password;
                SetWorkbook(new HSSFWorkbook(fileSystem));
            }
            catch (EncryptedDocumentException ex)
            {
                throw new FlexCelXlsAdapterException("Invalid password", XlsErr.ErrInvalidPassword, ex);
            }
            finally
            {
                Biff8EncryptionKey.CurrentUserPassword = null;
            }
        }

        /// <summary>
        /// Opens delimited text into a new one-sheet workbook, starting at (firstRow, firstCol). Each field is read
        /// as typed text (see ConvertString); fields in double quotes may hold delimiters, line breaks and doubled
        /// quotes. A delimiter of '\0' keeps each line in one cell. columnFormats is not used by the stand-in.
        /// </summary>
        public void Open(Stream stream, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, int[] columnFormats)
        {
            if (fileFormat != TFileFormats.Text) throw new NotSupportedException("Only text files are opened with a delimiter");
            NewFile(1);
            string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            int row = firstRow, col = firstCol;
            var field = new StringBuilder();
            bool quoted = false, fieldStarted = false;
            void EndField()
            {
                if (fieldStarted || field.Length > 0) SetCellFromString(row, col, field.ToString());
                field.Clear();
                fieldStarted = false;
                col++;
            }
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"' && field.Length == 0) { quoted = true; fieldStarted = true; }
                else if (delimiter != '\0' && c == delimiter) EndField();
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    EndField();
                    row++;
                    col = firstCol;
                }
                else field.Append(c);
            }
            if (field.Length > 0 || fieldStarted) EndField();
        }
    }
}
