/*
 * Supplies fixed default look values for text. It overrides two members of BaseElementDefaults and
 * adds virtual text settings that subclasses may override one by one.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Look of a label inside an element: black text of size 14 on no background of its own.
    /// </summary>
    public class TextElementDefaults : BaseElementDefaults
    {
        /// <summary>
        /// Overrides the base background and shadow; a subclass that needs either back must
        /// override again.
        /// </summary>
        public override ElementColor BackgroundColor => ElementColor.Transparent;

        public override bool HasShadow => false;

        public virtual ElementColor TextColor => ElementColor.Black;

        public virtual double FontSize => 14;

        public virtual ElementFontStyle FontStyle => ElementFontStyle.Normal;

        public virtual bool AutoShrinkFontSize => false;

        public virtual ElementLineBreakMode LineBreakMode => ElementLineBreakMode.WordWrap;

        /// <summary>
        /// Positions the element itself; the two TextAlignment members below place the text within
        /// it.
        /// </summary>
        public virtual ElementAlignment HorizontalAlignment => ElementAlignment.Stretch;

        public virtual ElementAlignment VerticalAlignment => ElementAlignment.Center;

        public virtual ElementAlignment HorizontalTextAlignment => ElementAlignment.Left;

        public virtual ElementAlignment VerticalTextAlignment => ElementAlignment.Center;
    }
}
