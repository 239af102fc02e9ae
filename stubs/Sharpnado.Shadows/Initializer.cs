// Stands in for Sharpnado.Shadows' Initializer (namespace Sharpnado.Shades): the start-up call that
// switches the library's logging on or off. The stand-in draws nothing and so logs nothing; the call
// has nothing left to set up.
namespace Sharpnado.Shades
{
    public static class Initializer
    {
        public static void Initialize(bool loggerEnabled, bool debugLogEnabled)
        {
        }
    }
}
