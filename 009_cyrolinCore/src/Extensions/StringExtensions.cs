using cyrolin.Core.MarkupExtensions;
using Xamarin.Forms;

namespace cyrolin.Core.Extensions
{
    /// <summary>
    /// The markup extensions of the views, for views built in code.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The image shipped with the app under this file name.
        /// </summary>
        public static ImageSource Image(this string fileName)
        {
            return new ImageExtension { Name = fileName }.ProvideValue(null);
        }

        /// <summary>
        /// The text of the app's strings under this name, in the current UI language.
        /// </summary>
        public static string Translate(this string name)
        {
            return new TranslateExtension { Name = name }.ProvideValue(null);
        }
    }
}
