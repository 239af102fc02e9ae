// Stands in for FlexCel's XlsFile: the workbook class that opens xls and xlsx files (format found from the bytes,
// encrypted files with Protection.OpenPassword) and delimited text. NPOI's WorkbookFactory reads and decrypts the
// files; Sylvan.Data.Csv reads the text.
using System;
using System.IO;
using System.Text;
using FlexCel.Core;
using NPOI;
using NPOI.SS.UserModel;
using Sylvan.Data.Csv;

namespace FlexCel.XlsAdapter
{
    public class XlsFile : ExcelFile
    {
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
        /// XlsErr.ErrInvalidPassword is thrown. The stream stays open, so that it can be read again with another
        /// password.
        /// </summary>
        public void Open(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            // WorkbookFactory closes the stream it reads, so it reads a copy.
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            try
            {
                SetWorkbook(WorkbookFactory.Create(copy, string.IsNullOrEmpty(Protection.OpenPassword) ? null : Protection.OpenPassword, false));
            }
            catch (Exception ex) when (ex is EncryptedDocumentException || ex.InnerException is EncryptedDocumentException)
            {
                throw new FlexCelXlsAdapterException("Invalid password", XlsErr.ErrInvalidPassword, ex);
            }
        }

        /// <summary>
        /// Opens delimited text into a new one-sheet workbook, starting at (firstRow, firstCol); Sylvan's CSV reader
        /// splits the fields (quoted fields may hold delimiters, line breaks and doubled quotes), and each field is
        /// read as typed text (see ConvertString). columnFormats is not used by the stand-in.
        /// </summary>
        public void Open(Stream stream, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, int[] columnFormats)
        {
            if (fileFormat != TFileFormats.Text) throw new NotSupportedException("Only text files are opened with a delimiter");
            NewFile(1);
            using var reader = CsvDataReader.Create(new StreamReader(stream, Encoding.UTF8, true, 1024, true), new CsvDataReaderOptions { Delimiter = delimiter, HasHeaders = false });
            for (int row = firstRow; reader.Read(); row++)
            {
                for (int i = 0; i < reader.RowFieldCount; i++)
                {
                    if (reader.GetString(i).Length > 0) SetCellFromString(row, firstCol + i, reader.GetString(i));
                }
            }
        }
    }
}
