/*
 * Declares an exception type whose three constructors forward to System.Exception's default,
 * message, and message-plus-cause constructors.
 */
namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets
{
    public class SpreadsheetInterpretationException : System.Exception
    {
        public SpreadsheetInterpretationException() { }
        public SpreadsheetInterpretationException(string message) : base(message) { }
        /// <summary>
        /// Passing innerException keeps the underlying failure reachable through InnerException.
        /// </summary>
        public SpreadsheetInterpretationException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
