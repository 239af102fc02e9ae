using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Look of an element where its config sets nothing: a white, shadowed, fully opaque card with
    /// no padding, margin, border or rotation.
    /// </summary>
    public class BaseElementDefaults
    {
        public virtual ElementColor BackgroundColor => ElementColor.White;

        public virtual string BackgroundImage => null;

        public virtual ElementColor BorderColor => ElementColor.Transparent;

        public virtual double CornerRadius => 0;

        public virtual bool HasShadow => true;

        public virtual ElementLength Height => ElementLength.Auto;

        public virtual bool IsVisible => true;

        public virtual ElementThickness Margin => new ElementThickness(0);

        /// <summary>
        /// On the config's scale from 0 to 10.
        /// </summary>
        public virtual double Opacity => 10;

        public virtual ElementThickness Padding => new ElementThickness(0);

        public virtual double Rotation => 0;
    }
}
