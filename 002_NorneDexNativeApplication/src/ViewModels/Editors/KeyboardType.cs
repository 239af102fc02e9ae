namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// The on-screen keyboard a text editor asks for.
    /// </summary>
    public enum KeyboardType
    {
        Default,
        String
    }
}
