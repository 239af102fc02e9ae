/*
 * Three vertical positions; Top is zero, so it is the default value.
 */
namespace NorneDex.Native.Application.Configuration
{
    public enum CoreVerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}
