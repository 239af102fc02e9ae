/*
 * Looks up a localized string by key in the Strings resources for the given culture, returning
 * null when the key is absent.
 */
using System.Globalization;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;

namespace NorneDex.Native.Infrastructure
{
    internal class TranslationService : ITranslationService
    {
        public string Translate(string key, CultureInfo cultureInfo)
        {
            return Strings.ResourceManager.GetString(key, cultureInfo);
        }
    }
}
