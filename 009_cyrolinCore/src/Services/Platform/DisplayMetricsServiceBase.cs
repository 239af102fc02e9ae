/*
 * Base for display metrics services: subclasses supply FontSizeScale, and ScaleFontSize multiplies
 * by it and truncates, so 15 at scale 1.5 gives 22.
 */
using NorneDex.Native.Domain;

namespace cyrolin.Core.Services.Platform
{
    public abstract class DisplayMetricsServiceBase : IDisplayMetricsService
    {
        public abstract double FontSizeScale { get; }

        public virtual bool SupportsFontSizeScaleChanges => false;

        public int ScaleFontSize(double value) => (int)(value * FontSizeScale);
    }
}
