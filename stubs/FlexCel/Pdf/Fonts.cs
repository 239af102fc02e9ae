// Stands in for FlexCel.Pdf's font options (font mapping and the font data hook) and supplies the TrueType fonts
// PdfSharpCore draws the stand-in's PDF pages with.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using FlexCel.Core;
using PdfSharpCore.Fonts;

namespace FlexCel.Pdf
{
    public enum TFontMapping
    {
        ReplaceAllFonts
    }

    /// <summary>
    /// Asks for the TrueType data of a font; a handler that has it sets FontData.
    /// </summary>
    public class GetFontDataEventArgs : EventArgs
    {
        public GetFontDataEventArgs(TUIFont inputFont)
        {
            InputFont = inputFont;
        }

        public TUIFont InputFont { get; }

        public byte[] FontData { get; set; }
    }

    public delegate void GetFontDataEventHandler(object sender, GetFontDataEventArgs e);

    /// <summary>
    /// Gives PdfSharpCore its fonts: data handed over by a GetFontData handler, else a TrueType file of the machine
    /// whose name starts with the family (spaces left out), else DejaVu Sans or Liberation Sans, else the first one
    /// found. Without any TrueType font on the machine no PDF can be written.
    /// </summary>
    internal sealed class StandInFontResolver : IFontResolver
    {
        private const string GivenPrefix = "given:";

        private static readonly string[] Folders =
        {
            "/usr/share/fonts", "/usr/local/share/fonts",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts)
        };

        private readonly ConcurrentDictionary<string, byte[]> _given = new ConcurrentDictionary<string, byte[]>();
        private readonly Lazy<string[]> _files = new Lazy<string[]>(() => Folders
            .Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
            .SelectMany(f => Directory.EnumerateFiles(f, "*.*", SearchOption.AllDirectories))
            .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
            .OrderBy(f => f, StringComparer.Ordinal)
            .ToArray());

        public static readonly StandInFontResolver Instance = new StandInFontResolver();

        static StandInFontResolver()
        {
            try
            {
                GlobalFontSettings.FontResolver = Instance;
            }
            catch (InvalidOperationException)
            {
                // Fonts were already resolved in this process by another resolver; that one stays in use.
            }
        }

        /// <summary>
        /// Calling this runs the static constructor, which installs the resolver.
        /// </summary>
        public static void Install()
        {
        }

        public string DefaultFontName => "Arial";

        /// <summary>
        /// Registers font data for a family and returns the family name to draw with.
        /// </summary>
        public string Register(string family, byte[] data)
        {
            string name = GivenPrefix + family + ":" + data.Length;
            _given[name] = data;
            return name;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            if (_given.ContainsKey(familyName)) return new FontResolverInfo(familyName, isBold, isItalic);
            string file = Find(familyName, isBold) ?? Find(familyName, false)
                ?? Find("DejaVuSans", isBold) ?? Find("LiberationSans", isBold) ?? Find("DejaVuSans", false) ?? _files.Value.FirstOrDefault();
            if (file == null) throw new InvalidOperationException("No TrueType font found on this machine to write the PDF with");
            bool boldFile = Path.GetFileNameWithoutExtension(file).Contains("Bold", StringComparison.OrdinalIgnoreCase);
            return new FontResolverInfo(file, isBold && !boldFile, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return _given.TryGetValue(faceName, out var data) ? data : File.ReadAllBytes(faceName);
        }

        private string Find(string family, bool bold)
        {
            string wanted = family.Replace(" ", "");
            return _files.Value.FirstOrDefault(f =>
            {
                string name = Path.GetFileNameWithoutExtension(f).Replace(" ", "");
                if (!name.StartsWith(wanted, StringComparison.OrdinalIgnoreCase)) return false;
                string rest = name.Substring(wanted.Length).TrimStart('-', '_');
                return bold ? rest.Equals("Bold", StringComparison.OrdinalIgnoreCase) || rest.Equals("bd", StringComparison.OrdinalIgnoreCase)
                    : rest.Length == 0 || rest.Equals("Regular", StringComparison.OrdinalIgnoreCase);
            });
        }
    }
}
