/*
 * Checks that a loaded configuration survives being written out and loaded again. The test changes
 * two values that the source XML lacks, serializes the XML model behind the config, reloads it
 * with the same app settings and compares both models as text. The Describe helper flattens pages,
 * raw settings strings, element classes, extra attributes, actions and columns, so any field lost
 * in the round trip shows up as a text difference.
 */
using System.Linq;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel.Serialization;
using Xunit;

namespace NorneDex.Tests.Configuration
{
    public class ConfigurationRoundTripTests
    {
        [Fact]
        public void SerializedConfigurationLoadsToTheSameModel()
        {
            var config = new ConfigSerializer().Deserialize(ConfigurationLoadTests.Xml, ConfigurationLoadTests.AppDefinitions);
            // Neither value exists in the source XML, so they only reload if the setters wrote
            // them into the XML model. The color's 0x80 alpha must survive as well.
            config.Pages[0].SummaryBackgroundColor = ElementColor.FromRgba(0x33, 0x66, 0x99, 0x80);
            ((OutputFieldConfig)config.Pages[0].Elements[1]).AutoRecalc = true;

            // The XML model held by the config is serialized, not the typed objects.
            var xml = new ConfigurationSerializer().Serialize(config.Xml);
            var reloaded = new ConfigSerializer().Deserialize(xml, ConfigurationLoadTests.AppDefinitions);

            // The output carries the urn:CyroLin namespace even though the input XML had none, and
            // it still loads.
            Assert.Contains("xmlns=\"urn:CyroLin\"", xml);
            Assert.Equal(Describe(config), Describe(reloaded));
            Assert.Equal(ElementColor.FromRgba(0x33, 0x66, 0x99, 0x80), reloaded.Pages[0].SummaryBackgroundColor);
            Assert.True(((OutputFieldConfig)reloaded.Pages[0].Elements[1]).AutoRecalc);
        }

        /// <summary>Everything the model holds, as text: pages, their settings, elements, columns and actions.</summary>
        private static string Describe(AppConfig config)
        {
            // Reads from page.Xml and e.Xml as well as the typed properties, so the raw model is
            // compared too. Null Columns or OtherAttributes become empty text, so "none" and
            // "empty" compare equal.
            return string.Join("\n", config.Pages.Select(page =>
                $"{page.Id}|{page.Caption}|{page.Xml.Definitions}|{page.Xml.ExcelContent.Definitions}\n" +
                string.Join("\n", page.Elements.Select(e =>
                    $"{e.GetType().Name}|{e.Id}|{e.CaptionXml}|{e.InputType}|{e.ContentType}|{e.Address}|{e.Xml.Definitions}|" +
                    $"{e.Xml.Action?.GetType().Name}|{string.Join(",", e.Xml.OtherAttributes?.Select(a => a.Name + "=" + a.Value) ?? new string[0])}|" +
                    string.Join(",", e.Xml.Columns?.Select(c => $"{c.Index}:{c.Type}:{c.Width}:{c.Permissions}:{c.ListPosition}") ?? new string[0])))));
        }
    }
}
