using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// A text with {{token}} placeholders. Each placeholder is a <see cref="Mustache"/>; <see cref="Assemble"/> gives the
    /// text with each placeholder replaced, or left as it stands where no replacement is set.
    /// </summary>
    public class MustacheTemplate
    {
        private static readonly Regex Placeholder = new Regex("{{(.*?)}}");

        private readonly List<object> _parts = new List<object>();

        public IReadOnlyList<Mustache> Mustaches { get; }

        public MustacheTemplate(string template)
        {
            var mustaches = new List<Mustache>();
            var position = 0;
            foreach (Match match in Placeholder.Matches(template ?? string.Empty))
            {
                _parts.Add(template.Substring(position, match.Index - position));
                var mustache = new Mustache(match.Groups[1].Value);
                _parts.Add(mustache);
                mustaches.Add(mustache);
                position = match.Index + match.Length;
            }

            _parts.Add((template ?? string.Empty).Substring(position));
            Mustaches = mustaches;
        }

        public string Assemble()
        {
            var builder = new StringBuilder();
            foreach (var part in _parts)
            {
                builder.Append(part is Mustache mustache ? mustache.Replacement ?? "{{" + mustache.Token + "}}" : (string)part);
            }

            return builder.ToString();
        }
    }
}
