// Stands in for FlexCel's drawing types that a page hook uses to write on a PDF page: fonts, text decoration and
// brushes.
namespace FlexCel.Core
{
    public class TUIFont
    {
        private TUIFont(string name, float size)
        {
            Name = name;
            Size = size;
        }

        public string Name { get; }

        /// <summary>
        /// Size in points.
        /// </summary>
        public float Size { get; }

        public static TUIFont Create(string name, float size) => new TUIFont(name, size);
    }

    public enum TUIUnderline
    {
        Single
    }

    public class TUITextDecoration
    {
        public TUITextDecoration(TUIUnderline underline)
        {
            Underline = underline;
        }

        public TUIUnderline Underline { get; }
    }

    public abstract class TUIBrush
    {
    }

    public class TUISolidBrush : TUIBrush
    {
        private TUISolidBrush(TUIColor color)
        {
            Color = color;
        }

        public TUIColor Color { get; }

        public static TUISolidBrush Create(TUIColor color) => new TUISolidBrush(color);
    }
}
