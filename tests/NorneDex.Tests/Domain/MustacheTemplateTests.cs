/*
 * Checks that MustacheTemplate lists every {{token}} in order, that a replacement set on some of
 * them is applied by Assemble, and that tokens left unset are written back with their braces.
 */
using System.Linq;
using NorneDex.Shared.Util;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class MustacheTemplateTests
    {
        [Fact]
        public void FillsItsTokensAndKeepsTheUnfilledOnes()
        {
            var template = new MustacheTemplate("https://x.test/{{param}}/{{fromcell:B2}}?q={{param}}");

            // Tokens are listed in order with duplicates, one object per occurrence, so "param"
            // must be filled twice.
            Assert.Equal(new[] { "param", "fromcell:B2", "param" }, template.Mustaches.Select(x => x.Token));
            foreach (var mustache in template.Mustaches.Where(x => x.Token == "param"))
            {
                mustache.Replacement = "42";
            }

            // Only the filled occurrences change; {{fromcell:B2}} is written back as it stood.
            Assert.Equal("https://x.test/42/{{fromcell:B2}}?q=42", template.Assemble());
        }
    }
}
