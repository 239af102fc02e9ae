/*
 * Map subclass whose two constructors just forward to the base Map.
 */
using Xamarin.Forms.Maps;

namespace cyrolin.Core.Controls
{
    public class MapExt : Map
    {
        public MapExt() : base()
        {
        }

        public MapExt(MapSpan region) : base(region)
        {
        }
    }
}
