/*
 * Reports a fixed font size scale of 1 to the shared code.
 */
using cyrolin.Core.Services.Platform;

namespace cyrolin.Droid.Services
{
    class DisplayMetricsService : DisplayMetricsServiceBase
    {
        public override double FontSizeScale => 1;
    }
}
