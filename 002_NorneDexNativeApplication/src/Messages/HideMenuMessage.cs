namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the root page to close its menus; Force also closes a main menu docked on a tablet.
    /// </summary>
    public class HideMenuMessage
    {
        public bool Force { get; }

        public HideMenuMessage(bool force)
        {
            Force = force;
        }
    }
}
