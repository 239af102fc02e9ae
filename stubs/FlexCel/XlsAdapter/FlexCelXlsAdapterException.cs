// Stands in for FlexCel's FlexCelXlsAdapterException and its error codes: the error Open raises when the file's
// password is missing or wrong.
using System;

namespace FlexCel.XlsAdapter
{
    public enum XlsErr
    {
        ErrInvalidPassword
    }

    public class FlexCelXlsAdapterException : Exception
    {
        public FlexCelXlsAdapterException(string message, XlsErr errorCode, Exception innerException = null)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public XlsErr ErrorCode { get; }
    }
}
