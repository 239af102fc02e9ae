/*
 * Which side menu; Left is zero and therefore the default value.
 */
namespace NorneDex.Native.Application.Messages
{
    public enum MenuType
    {
        Left,
        Right
    }
}
