namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Turns the alignments read from settings into element alignments; null stays null.
    /// </summary>
    public static class AlignmentExtensions
    {
        public static ElementAlignment? ToElementAlignment(this HorizontalAlignment? alignment)
        {
            switch (alignment)
            {
                case HorizontalAlignment.Left:
                    return ElementAlignment.Left;
                case HorizontalAlignment.Center:
                    return ElementAlignment.Center;
                case HorizontalAlignment.Right:
                    return ElementAlignment.Right;
                case HorizontalAlignment.Stretch:
                    return ElementAlignment.Stretch;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Top is the start of the vertical axis (Left) and Bottom its end (Right).
        /// </summary>
        public static ElementAlignment? ToElementAlignment(this VerticalAlignment? alignment)
        {
            switch (alignment)
            {
                case VerticalAlignment.Top:
                    return ElementAlignment.Left;
                case VerticalAlignment.Center:
                    return ElementAlignment.Center;
                case VerticalAlignment.Bottom:
                    return ElementAlignment.Right;
                default:
                    return null;
            }
        }
    }
}
