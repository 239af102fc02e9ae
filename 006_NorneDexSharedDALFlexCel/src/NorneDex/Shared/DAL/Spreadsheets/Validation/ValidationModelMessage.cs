/*
 * Holds a title and a text; both stay null until set.
 */
namespace NorneDex.Shared.DAL.Spreadsheets.Validation
{
    public class ValidationModelMessage
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }
}
