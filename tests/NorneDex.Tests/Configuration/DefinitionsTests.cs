/*
 * Covers the settings string format, "key=value" pairs separated by semicolons, read and written
 * through Definitions. Indexing by key yields a value object with typed readers; text that cannot
 * be read gives null rather than throwing. Typed assignments write back into RawData, and
 * assigning null removes the key.
 */
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using Xunit;

namespace NorneDex.Tests.Configuration
{
    public class DefinitionsTests
    {
        [Fact]
        public void SettingsStringSplitsAtSemicolonsAndTheFirstEquals()
        {
            // "Url=a=b" splits at the first equals, giving key Url and value "a=b". The entry
            // "noequals" has no equals and is dropped, and "empty=" has an empty value.
            var definitions = new Definitions("Url=a=b;noequals;empty=;x=1");

            // Key lookup ignores case: "url" finds the "Url" entry.
            Assert.Equal("a=b", definitions["url"].ToString());
            Assert.Null(definitions["empty"].ToString());
            // RawData keeps the original key spelling and omits the dropped and empty entries.
            Assert.Equal("Url=a=b;x=1", definitions.RawData);

            // Assigning null removes the key, leaving only "Url=a=b".
            definitions["x"] = (string)null;
            Assert.Equal("Url=a=b", definitions.RawData);
        }

        [Fact]
        public void ValuesReadAsTypesAndUnreadableTextGivesNull()
        {
            var d = new Definitions("flag=TRUE;n=42;bad=4x;d=8.5;c=#80FF0000;fill=aspectfill;zoom=zoom;w=25%;s=2*;h=auto;pad=1,2;cols=1,2,x");

            // "TRUE" reads as true regardless of case. "4x" reads as a null int instead of
            // throwing.
            Assert.Equal((true, 42, (int?)null, 8.5), (d["flag"].ToBool(), d["n"].ToInt(), d["bad"].ToInt(), d["d"].ToDouble()));
            // The eight-digit color is alpha first, then red, green, blue: #80FF0000 gives alpha
            // 0x80 with red 255.
            Assert.Equal(ElementColor.FromRgba(255, 0, 0, 0x80), d["c"].ToColor());
            Assert.Null(d["bad"].ToColor());
            Assert.Equal(ImageAspect.AspectFill, d["fill"].ToEnum<ImageAspect>());
            // Text that is not an enum name reads as null.
            Assert.Null(d["zoom"].ToEnum<ImageAspect>());
            // A trailing % marks Percent, a trailing * marks Star, and "auto" marks Auto with no
            // number.
            Assert.Equal((25.0, ElementUnitType.Percent), (d["w"].ToLength().Value.Value, d["w"].ToLength().Value.Type));
            Assert.Equal((2.0, ElementUnitType.Star), (d["s"].ToLength().Value.Value, d["s"].ToLength().Value.Type));
            Assert.Equal(ElementUnitType.Auto, d["h"].ToLength().Value.Type);
            var pad = d["pad"].ToThickness().Value;
            // Two values are spread over four sides, left/right then top/bottom: "1,2" gives
            // 1,2,1,2.
            Assert.Equal((1.0, 2.0, 1.0, 2.0), (pad.Left, pad.Top, pad.Right, pad.Bottom));
            // Each comma item is read on its own, and an unreadable item becomes null in its
            // place. A missing key gives a null list, not an empty one.
            Assert.Equal(new int?[] { 1, 2, null }, d["cols"].ToList(x => x.ToInt()));
            Assert.Null(d["missing"].ToList(x => x.ToInt()));
            // Split items remember their zero-based position, so the error for "x" names cols[2].
            Assert.Contains("cols[2]", d["cols"].Split(',')[2].CreateParseException().Message);
        }

        [Fact]
        public void TypedWritesReadBack()
        {
            var d = new Definitions();
            d["flag"] = (bool?)false;
            d["d"] = (double?)0.1;
            d["c"] = (ElementColor?)ElementColor.Transparent;

            // Booleans are written lowercase and doubles as "0.1". Transparent is written as alpha
            // 00 over white, #00FFFFFF.
            Assert.Equal("flag=false;d=0.1;c=#00FFFFFF", d.RawData);
            Assert.Equal(ElementColor.Transparent, new Definitions(d.RawData)["c"].ToColor());
        }
    }
}
