/*
 * Parses semicolon-separated "key=value" definition strings into typed settings, column maps and
 * value lists. Most public getters pass a key and a default to GetConfig. GetConfig uses
 * GetConfigValue's case-insensitive regex to take the text between the first "key=" and the next
 * ';' or the end. It then converts that text with Convert.ChangeType, and returns the default when
 * the key is absent or conversion raises FormatException. The list and detail column readers share
 * ParseDetailColumn and ParseListColumnDef, which return a column-number map plus the entries that
 * did not start with an integer. Nothing is kept between calls, and each call builds its own
 * Regex.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;

namespace NorneDex.Shared.DAL.FlexCel.Utils
{
    public static class XmlConfigHelper
    {
        /// <summary>
        /// Enumerable.Repeat yields the 62-character alphabet length times, and Select picks one
        /// random index from each copy, so every position is drawn independently. A null random is
        /// replaced by a new Random; callers that pass an instance control its seeding and reuse.
        /// </summary>
        public static string GenerateId(Random random,int length = 8) {
            //Generates alpha-numeric strings
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(length), "length must be > 0.");
            }

            if (random == null)
            {
                random = new Random();
            }
            return new string(Enumerable.Repeat("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", length).Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// The lazy groups make firstcolumn grow until the next character is ',' or ';' or the end,
        /// and each further comma-led segment becomes one addcolumns capture. For example,
        /// "listcolumns=1:80:Name,2:60:Age;x=y" gives "1:80:Name" and ",2:60:Age", and passing true
        /// drops the middle segment, yielding {1:"Name", 2:"Age"}.
        /// </summary>
        public static Tuple<Dictionary<int, string>, string[]> GetListColumnsFromDefinitions(string definitions) {
            Regex rgx = new Regex(@"(listcolumns=(?<firstcolumn>.+?)(?<addcolumns>,.+?)*?(;|$))",
                                    RegexOptions.IgnoreCase);

            return ParseDetailColumn(definitions, rgx, true);
        }

        /// <summary>
        /// Uses the same grammar, but everything after the first ':' is kept, so
        /// "detailcolumns=3:w=5" gives {3:"w=5"}.
        /// </summary>
        public static Tuple<Dictionary<int, string>, string[]> GetListDetailColumnsFromDefinitions(string definitions) {
            Regex rgx = new Regex(@"(detailcolumns=(?<firstcolumn>.+?)(?<addcolumns>,.+?)*?(;|$))",
                                    RegexOptions.IgnoreCase);

            return ParseDetailColumn(definitions, rgx,false);
        }
        /// <summary>
        /// Every occurrence of the key is matched, so repeated sections merge into one dictionary,
        /// and a repeated column number keeps its last definition. Null or key-less input returns
        /// an empty dictionary and an empty array, not null.
        /// </summary>
        private static Tuple<Dictionary<int, string>, string[]> ParseDetailColumn(string definitions,Regex rgx,bool hasColumnWidth =false) {
                MatchCollection matches = rgx.Matches(definitions ?? string.Empty);

            var detailRegions = new Dictionary<int, string>();
            var invalidColumns = new List<string>();
            foreach (Match columnMatch in matches)
            {
                Group columnGroup = columnMatch.Groups["firstcolumn"];
                string column = columnGroup.Value.TrimStart(',');
                try
                {
                    var detailRegion = ParseListColumnDef(column,hasColumnWidth);
                    if (detailRegion.Key < 0)    // Not a valid column def (column number)
                    {
                        invalidColumns.Add(detailRegion.Value);
                    }
                    else
                    {
                        detailRegions[detailRegion.Key] = detailRegion.Value;
                    }
                }
                catch
                {
                    // Any exception from parsing is replaced by an ArgumentException that carries
                    // the raw column text and the parameter name "definitions".
                    throw new ArgumentException(string.Format("Illegal column: {0}", column), "definitions");
                }

                // There is one capture per extra segment, in input order; each includes its
                // leading comma, which TrimStart removes before parsing.
                foreach (Capture addColumnsCapture in columnMatch.Groups["addcolumns"].Captures)
                {
                    column = addColumnsCapture.Value.TrimStart(',');
                    try
                    {
                        var detailRegion = ParseListColumnDef(column,hasColumnWidth);
                        if (detailRegion.Key < 0) // Not a valid column def (column number)
                        {
                            invalidColumns.Add(detailRegion.Value);
                        }
                        else
                        {
                            detailRegions[detailRegion.Key] = detailRegion.Value;
                        }
                    }
                    catch
                    {
                        throw new ArgumentException(string.Format("Illegal column: {0}", column), "definitions");
                    }
                }
            }
            return new Tuple<Dictionary<int, string>, string[]>(detailRegions, invalidColumns.ToArray());
        }


        /// <summary>
        /// Returns null when no "valuelist=" key exists, unlike the column readers. For example,
        /// "valuelist=a:Apple,b:Banana" gives {a:"Apple", b:"Banana"}. The pattern uses .*?, so
        /// empty entries are captured and then rejected by the two-part check.
        /// </summary>
        public static Dictionary<string, string> GetValueListFromDefinitions(string definitions) {
            Regex rgx = new Regex(@"(valuelist=(?<firstentry>.*?)(?<addentry>,.*?)*?(;|$))",
                                        RegexOptions.IgnoreCase);
            
                MatchCollection matches = rgx.Matches(definitions ?? string.Empty);
                if (matches.Count < 1)
                {
                    return null;
                }
                var valueList = new Dictionary<string, string>();
                foreach (Match entryList in matches)
                {
                    Group column1 = entryList.Groups["firstentry"];
                    string value = column1.Value.TrimStart(',');
                    try
                    {
                        string[] values = value.Split(':');
                        // An entry needs exactly one ':'; "a", "a:b:c" and an empty entry all
                        // split into the wrong number of parts.
                        if (values.Length != 2) {
                            throw new ArgumentException("must be two parts split by :");
                        }
                        // A repeated key overwrites the earlier value instead of throwing.
                        valueList[values[0]] = values[1];
                    }
                    catch
                    {
                        // The inner "two parts" exception is discarded and rethrown with the
                        // offending entry text.
                        throw new ArgumentException(string.Format("Illegal valuelist entry: {0}", value), "definitions");
                    }
                    foreach (Capture addCapture in entryList.Groups["addentry"].Captures)
                    {
                        value= addCapture.Value.TrimStart(',');
                        try
                        {
                            string[] values = value.Split(':');
                            if (values.Length != 2) {
                                throw new ArgumentException("must be two parts split by :");
                            }
                            valueList[values[0]] = values[1];
                        }
                        catch
                        {
                            throw new ArgumentException(string.Format("Illegal valuelist entry: {0}", value), "definitions");
                        }
                    }
                }
                return valueList;
        }

        /// <summary>
        /// Both values stay raw strings, each null when its key is absent; no numeric parsing or
        /// min-max ordering check happens here.
        /// </summary>
        public static Tuple<string, string> GetMinMaxValuesFromDefinitions(string definitions) {
            string minValue = GetConfig<string>("minvalue", definitions, null);
            string maxValue = GetConfig<string>("maxvalue", definitions, null);

            return new Tuple<string, string>(minValue, maxValue);
        }

        public static bool GetAllowPushToServerFromDefinition(string appDefinitions, bool defaultValue = false) {
            // ChangeType accepts "true" or "false" in any case; text such as "1" or "yes" raises
            // FormatException inside GetConfig and returns defaultValue, as an absent key does.
            bool allowpushtoserver = GetConfig<bool>("allowpushtoserver", appDefinitions, defaultValue);
            return allowpushtoserver;
        }

        public static bool GetAllowPushToSheetFromDefinition(string appDefinitions, bool defaultValue = true) {
            // The default is true here, while the server-push flag defaults to false, so an absent
            // key returns different results for the two.
            bool allowpushtosheet = GetConfig<bool>("allowpushtosheet", appDefinitions, defaultValue);
            return allowpushtosheet;
        }

        public static bool GetAllowUploadCalculationsFromDefinition(string appDefinitions, bool defaultValue = false) {
            bool allowuploadcalculations = GetConfig<bool>("allowuploadcalculations", appDefinitions, defaultValue);
            return allowuploadcalculations;
        }

        public static bool GetAllowStoreCalculationsFromDefinition(string appDefinitions, bool defaultValue = true) {
            bool allowstorecalculations = GetConfig<bool>("allowstorecalculations", appDefinitions, defaultValue);
            return allowstorecalculations;
        }

        public static bool GetAllowCommentsFromDefinition(string appDefinitions, bool defaultValue = true) {
            return GetConfig<bool>("allowcomments", appDefinitions, defaultValue);
        }
        public static string GetCardBackgroundColor(string cardDefinitions) {
            // Returns the raw text or null when absent; an empty value such as
            // "cardbackgroundcolor=;" returns "" rather than null.
            return GetConfig<string>("cardbackgroundcolor", cardDefinitions, null);
        }

        public static string GetCardBackgroundUrl(string cardDefinitions) {
            return GetConfig<string>("cardbackgroundimage", cardDefinitions, null);
        }

        public static string GetCardCaptionBackgroundColor(string cardDefinitions) {
            return GetConfig<string>("cardcaptionbackgroundcolor", cardDefinitions, null);
        }

        public static string GetTopAreaImage(string appDefinitions) {
            return GetConfig<string>("topareaimage", appDefinitions, null);
        }
        public static string[] GetIdColumns(string listDefinitions) {
            // "idcolumn=A,B" gives ["A","B"], and "idcolumn=;" gives a one-element array holding
            // "".
            string idColumns = GetConfig<string>("idcolumn", listDefinitions, null);
            if (idColumns == null) return null;
            return idColumns.Split(',');
        }

        public static string GetImageFile(string itemDefinitions) {
            return GetConfig<string>("imagefile", itemDefinitions, null);
        }
        public static string GetBackgroundImage(string itemDefinitions) {
            return GetConfig<string>("backgroundimage", itemDefinitions, null);
        }

        public static bool GetAdminCanSeePrivateCalculations(string appDefinitions) {
            // There is no default parameter, so an absent or unconvertible value returns false.
            return GetConfig<bool>("admincanseeprivatecalculations", appDefinitions, false);
        }

        public static string GetMetricTextFromDefinitions(string itemDefinitions, bool defaultValue = true) {
            // Replace removes every "in " anywhere in the text, not only a leading one: "in kg"
            // becomes "kg" and "main unit" becomes "maunit".
            return GetConfig<string>("metrictext", itemDefinitions, null)?.Replace("in ", string.Empty);
        }

        public static bool GetDisableServerRecalc(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("disableserverrecalc", appDefinitions, defaultValue);
        }

        public static bool GetAsyncLists(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("asynclists", appDefinitions, defaultValue);
        }

        public static bool GetDatabaseLists(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("databaselists", appDefinitions, defaultValue);
        }

        public static bool GetDatabaseListsUserFilter(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("databaselists_userfilter", appDefinitions, defaultValue);
        }
       public static Dictionary<string,int> GetDatabaseListsEmailFilterColumn(string appDefinitions, Dictionary<string, int> defaultValue = null) {
            // An absent key or an empty value both return defaultValue. For example, "a:1,b:2"
            // gives {a:1, b:2}, and a repeated name keeps its last number.
            var columns = GetConfig("databaselists_emailfiltercolumns", appDefinitions, string.Empty);
            if (string.IsNullOrEmpty(columns)) return defaultValue;
            try
            {
                Dictionary<string, int> cs = new Dictionary<string, int>();
                foreach (var kvPair in columns.Split(',').Select(x => x.Split(':')))
                {
                    // An entry without ':' raises IndexOutOfRangeException and a non-integer
                    // raises FormatException; the catch wraps both into an ArgumentException
                    // carrying the inner message.
                    cs[kvPair[0]] = int.Parse(kvPair[1]);
                }
                return cs;
            }
            catch (Exception e)
            {
                throw new ArgumentException("Invalid databaselists_emailfiltercolumns: " + e.Message);
            }

        }        

        public static bool GetDatabaseListsAdminFilterBypass(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("databaselists_adminfilterbypass", appDefinitions, defaultValue);
        }

        public static bool GetDatabaseListsDisableImport(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("databaselists_disableimport", appDefinitions, defaultValue);
        }
        public static string GetProtocolCaption(string itemDefinitions, string defaultValue = null) {
            return GetConfig<string>("protocolcaption", itemDefinitions, defaultValue);
        }
        public static bool GetProtocolHidden(string itemDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("protocolhidden", itemDefinitions, defaultValue);
        }

        public static bool GetListDataNotifications(string appDefinitions, bool defaultValue = false) {
            return GetConfig<bool>("listdatanotifications", appDefinitions, defaultValue);
        }

        public static List<string> GetListDataNotificationColumns(string listDefinitions, List<string> defaultValue = null) {
            // "datanotificationcolumns=A,B" gives ["A","B"], while absent or empty text returns
            // defaultValue.
            var columns = GetConfig("datanotificationcolumns", listDefinitions, string.Empty);
            if (string.IsNullOrEmpty(columns)) return defaultValue;
            return columns?.Split(',').ToList();
        }

        /// <summary>
        /// Only FormatException falls back to defaultValue; errors such as OverflowException for an
        /// out-of-range number or InvalidCastException for a non-convertible type propagate. For
        /// string TConfig the text is returned unchanged, including "" for an empty value.
        /// </summary>
        private static TConfig GetConfig<TConfig>(string config, string definitions, TConfig defaultValue) {
            string stringResult = GetConfigValue(config, definitions);
            if (stringResult == null) return defaultValue;
            try
            {
                return (TConfig)Convert.ChangeType(stringResult, typeof(TConfig));
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        private static string GetConfigValue(string config, string definitions) {
            if (config == null) { throw new ArgumentNullException(nameof(config)); }

            // The lazy capture stops at the first ';', so a value can never contain ';'.
            // Regex.Match returns only the leftmost occurrence, so "a=1;a=2" yields "1".
            Regex rgx = new Regex(config + "=(?<config>.*?)(;|$)", RegexOptions.IgnoreCase);
            // Null definitions become "", which matches nothing and returns null. Trimming keeps
            // trailing spaces or a newline out of the last value.
            Match match = rgx.Match(definitions?.Trim() ?? string.Empty);
            if (match == null || !match.Success) return null;
            return match.Groups["config"].Value;
        }

        private static KeyValuePair<int, string> ParseListColumnDef(string colDef,bool hasColumnWidth=false)
        {
            // calc. columns are given in the form of "<col> : <header definition>", i.e. "5:w=10;fn=myChart".  All parts are optional.  
            string colString = colDef;
            string colDefinition = null;
            if (colDef.Contains(":"))
            {
                // Only the first ':' splits the number from its definition, so "5:w=10:x" keeps
                // "w=10:x" when no width is expected.
                colString = colDef.Substring(0, colDef.IndexOf(':'));
                colDefinition = colDef.Substring(colDef.IndexOf(':') + 1);
                if (hasColumnWidth)
                {
                    // This drops the width segment, so "5:120:Caption" becomes "Caption". With no
                    // second ':', IndexOf returns -1 and Substring(0) keeps the text, so "5:120"
                    // keeps "120".
                    colDefinition = colDefinition.Substring(colDefinition.IndexOf(':')+1);
                }
            }

            int intColumn;
            // A column part that fails to parse, such as "abc:x", returns -1 with the whole entry.
            // A parsed negative number such as "-3:x" also has key < 0, so the caller files its
            // definition part "x" as invalid.
            if (!int.TryParse(colString, out intColumn))
            {
                return new KeyValuePair<int, string>(-1, colDef);
            }
            // A plain number without ':' returns a null definition, so "5" gives (5, null).
            return new KeyValuePair<int, string>(intColumn, colDefinition);
        }		
    }
}
