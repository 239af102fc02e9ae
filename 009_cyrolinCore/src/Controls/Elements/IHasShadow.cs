namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// A view that can draw a shadow; the platform renderer draws it while HasShadow is true.
    /// </summary>
    public interface IHasShadow
    {
        bool HasShadow { get; }
    }
}
