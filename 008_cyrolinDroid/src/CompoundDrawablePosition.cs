namespace cyrolin.Droid
{
    /// <summary>
    /// Where a compound drawable sits beside an EditText's text; the values index the array
    /// GetCompoundDrawables returns.
    /// </summary>
    internal enum CompoundDrawablePosition
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3
    }
}
