// Stands in for FlexCel's XlsFile: the workbook class that opens xls and xlsx files (format found from the bytes,
// encrypted files with Protection.OpenPassword). NPOI's WorkbookFactory reads and decrypts the files.
using System;
using System.IO;
using FlexCel.Core;
using NPOI;
using NPOI.SS.UserModel;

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
        /// Opening delimited text is named by the spreadsheet part's CSV loading, which nothing in the app calls; the
        /// stand-in does not read text.
        /// </summary>
        public void Open(Stream stream, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, int[] columnFormats)
        {
            throw new NotSupportedException("Opening text files is not supported by the FlexCel stand-in");
        }
    }
}
