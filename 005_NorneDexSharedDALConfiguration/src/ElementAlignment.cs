namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Placement of an element or its text along one axis; Left is the start of the axis and
    /// Right its end. Start is Left and FillAndExpand is Stretch under the names some callers give them.
    /// </summary>
    public enum ElementAlignment
    {
        Left,
        Center,
        Right,
        Stretch,
        LeftCenter,
        CenterCenter,
        RightCenter,
        StretchCenter,
        Start = Left,
        FillAndExpand = Stretch
    }
}
