/*
 * Wraps a legacy fromcell reference in double braces, leaving null and any input that already
 * contains braces unchanged.
 */
using System.Text.RegularExpressions;

namespace NorneDex.Shared.DAL.Configuration.Migration
{
    public static class FromCellMigration
    {
        public static string ParseFromCell(string input)
        {
            if (input == null)
            {
                return null;
            }

            // Turn fromcell:A29 into {{fromcell:A29}}
            if (!input.Contains("{{") && !input.Contains("}}"))
            {
                // Each match runs greedily to the end of its line, so "x fromcell:A1 y" becomes "x
                // {{fromcell:A1 y}}".
                var regex = new Regex("fromcell:.+");
                input = regex.Replace(input, match => "{{" + match.Value + "}}");
            }

            return input;
        }
    }
}
