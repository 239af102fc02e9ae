using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Spacing shared by editors and the elements that line up with them.
    /// </summary>
    public static class EditorDefaults
    {
        public static ElementThickness EditorContainerPadding => new ElementThickness(10);
    }
}
