namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Placement of an element or its text along one axis; Left is the start of the axis and
    /// Right its end.
    /// </summary>
    public enum ElementAlignment
    {
        Start,
        Left,
        Center,
        Right,
        Stretch,
        FillAndExpand,
        LeftCenter,
        CenterCenter,
        RightCenter,
        StretchCenter
    }
}
