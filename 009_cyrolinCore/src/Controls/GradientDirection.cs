namespace cyrolin.Core.Controls
{
    /// <summary>
    /// The way a <see cref="Gradient"/> runs from its start colour to its end colour.
    /// </summary>
    public enum GradientDirection
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft,
        Down = TopToBottom,
        Up = BottomToTop,
        Left = RightToLeft
    }
}
