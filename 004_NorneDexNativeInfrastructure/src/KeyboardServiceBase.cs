using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The platform's on-screen keyboard.
    /// </summary>
    public abstract class KeyboardServiceBase : IKeyboardService
    {
        public abstract void HideKeyboard();
    }
}
