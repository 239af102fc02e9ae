namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for managing the device's keyboard.
    /// </summary>
    public interface IKeyboardService
    {
        /// <summary>
        /// Hides the keyboard, if visible.
        /// </summary>
        void HideKeyboard();
    }
}
