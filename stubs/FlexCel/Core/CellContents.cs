// Stands in for FlexCel's TFormula and TRichString: a formula cell (its text and cached result) and a cell's text.
namespace FlexCel.Core
{
    /// <summary>
    /// A formula read from or written to a cell. Text starts with "=". Result is the value calculated last.
    /// </summary>
    public class TFormula
    {
        public TFormula(string text, object result = null)
        {
            Text = text;
            Result = result;
        }

        public string Text { get; }

        public object Result { get; }
    }

    /// <summary>
    /// A cell's text. The stand-in keeps plain text only, without font runs.
    /// </summary>
    public class TRichString
    {
        public TRichString(string value)
        {
            Value = value ?? string.Empty;
        }

        public string Value { get; }

        public static explicit operator string(TRichString richString) => richString?.Value;
    }
}
