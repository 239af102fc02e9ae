/*
 * Two menu states; Opened is zero, so it is the default.
 */
namespace NorneDex.Native.Application.Messages
{
    public enum MenuState
    {
        Opened,
        Closed
    }
}
