using System.Globalization;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Looks up the app's texts in a given language.
    /// </summary>
    public interface ITranslationService
    {
        string Translate(string key, CultureInfo cultureInfo);
    }
}
