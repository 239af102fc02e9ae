namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Space around the four sides of an element, such as a margin or padding.
    /// </summary>
    public struct ElementThickness
    {
        public ElementThickness(double uniformSize)
            : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public ElementThickness(double horizontalSize, double verticalSize)
            : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public ElementThickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }

        public double Top { get; }

        public double Right { get; }

        public double Bottom { get; }

        /// <summary>
        /// Top plus bottom.
        /// </summary>
        public double VerticalThickness => Top + Bottom;
    }
}
