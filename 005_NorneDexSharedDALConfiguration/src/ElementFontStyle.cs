namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Font style as written in the "…fontstyle" settings.
    /// </summary>
    public enum ElementFontStyle
    {
        Normal,
        Bold,
        Italic
    }
}
