/*
 * Loads an app's pages XML together with its app-level settings string into the typed
 * configuration model. The tests check how item attributes choose the element class, how settings
 * strings become typed properties, and how bad input fails. Some errors end the whole load, such
 * as an unknown column permission. Others appear only when the property that parses a setting is
 * read. The Xml and AppDefinitions constants are reused by the round-trip tests.
 */
using System;
using System.Linq;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using Xunit;

namespace NorneDex.Tests.Configuration
{
    public class ConfigurationLoadTests
    {
        /// <summary>An app's pages XML as AppPublic.Configuration carries it (here without the urn:CyroLin namespace).</summary>
        internal const string Xml = @"<pages xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>
  <page pageid='p1' caption='Start' definitions='sheetname=Sheet1;headercolor=#336699'>
    <excelcontent>
      <definitions>sheetname=Calc</definitions>
      <items>
        <item id='i1' caption='Price' inputtype='input' contenttype='double' address='B2'><itemdefinitions>minvalue=0;maxvalue=10</itemdefinitions></item>
        <item id='i2' caption='Total' inputtype='output' contenttype='result' address='B3' />
        <item id='l1' inputtype='output' contenttype='list' address='A10'>
          <itemdefinitions>sortcolumn=2</itemdefinitions>
          <columns><column index='1' type='text' width='12.5' permissions='view' listposition='1' /></columns>
        </item>
        <item id='b1' caption='Print' inputtype='actionbutton'><action xsi:type='print' sheet='Calc' /></item>
        <item id='x1' inputtype='gauge' extra='1' />
      </items>
    </excelcontent>
  </page>
</pages>";

        /// <summary>
        /// App-level settings are passed beside the XML, not inside it; headercolor=#FF0000 here is
        /// read back as ElementColor.Red.
        /// </summary>
        internal const string AppDefinitions = "contenttype=onlineform;manualrecalc=true;headercolor=#FF0000";

        [Fact]
        public void AppConfigurationLoadsIntoPagesWithTypedElements()
        {
            var config = new ConfigSerializer().Deserialize(Xml, AppDefinitions);

            Assert.Equal("onlineform", config.ContentType);
            Assert.True(config.ManualRecalc);
            Assert.Equal(ElementColor.Red, config.HeaderColor);

            var page = Assert.Single(config.Pages);
            // SheetName comes from the excelcontent definitions ("Calc"), not from the page's
            // sheetname=Sheet1 attribute, while the page header color is still taken from that
            // attribute.
            Assert.Equal(("p1", "Start", "Calc"), (page.Id, page.Caption, page.SheetName));
            Assert.Equal(ElementColor.FromHex("#336699"), page.HeaderColor);
            // The class is chosen from inputtype and contenttype. input+double gives
            // DoubleEditorConfig, output+result gives OutputFieldConfig, output+list gives
            // GridListConfig, and actionbutton gives ActionButtonConfig. The unknown "gauge" falls
            // back to plain ElementConfig.
            Assert.Equal(
                new[] { typeof(DoubleEditorConfig), typeof(OutputFieldConfig), typeof(GridListConfig), typeof(ActionButtonConfig), typeof(ElementConfig) },
                page.Elements.Select(x => x.GetType()));

            // maxvalue=10 from the item's itemdefinitions is parsed to a number.
            Assert.Equal(10, ((DoubleEditorConfig)page.Elements[0]).MaxValue);
            var list = (GridListConfig)page.Elements[2];
            // SortColumn stays the raw text of the setting and is not converted to an int.
            Assert.Equal("2", list.SortColumn);
            var column = Assert.Single(list.Columns);
            // Attribute text is converted per field: '12.5' to a double, 'view' to
            // ColumnPermissions.View, and '1' to an int position.
            Assert.Equal(("1", 12.5, ColumnPermissions.View, 1), (column.Index, column.Width, column.Permissions, column.ListPosition));
            // The xsi:type attribute picks the action class, so 'print' yields a PrintAction that
            // carries its sheet.
            var print = Assert.IsType<PrintAction>(((ActionButtonConfig)page.Elements[3]).Action);
            Assert.Equal("Calc", print.Sheet);
            // Only i1 has inputtype 'input', so exactly one input field is returned.
            Assert.Single(config.GetInputFields());
        }

        [Fact]
        public void MalformedColumnAttributeFailsTheLoad()
        {
            // 'owner' is not a ColumnPermissions value.
            var xml = Xml.Replace("permissions='view'", "permissions='owner'");

            // The conversion error surfaces from Deserialize as an InvalidOperationException, with
            // the FormatException kept as its inner exception.
            var error = Assert.Throws<InvalidOperationException>(() => new ConfigSerializer().Deserialize(xml, AppDefinitions));
            Assert.IsType<FormatException>(error.InnerException);
        }

        [Fact]
        public void MalformedListSettingsRaiseTheErrorsTheConfigsThrow()
        {
            // Builds an element straight from an item object, with no XML parsing, so each case
            // varies only the content type and the settings.
            ElementConfig Element(string contentType, string definitions) =>
                ElementConfigFactory.CreateElement(new AppExcelContentItem { InputType = "output", ContentType = contentType, Definitions = definitions });

            // The element is created without error; parsing happens when LocationColumns is read.
            // In "3,x" the unreadable entry is at zero-based position 1, which the message names
            // as locationcolumns[1].
            var wrongEntry = Assert.Throws<InvalidDefinitionException>(() => ((MapElementConfig)Element("map", "locationcolumns=3,x")).LocationColumns);
            Assert.Contains("locationcolumns[1]", wrongEntry.Message);
            // A single readable entry is rejected as well, with the same exception type.
            Assert.Throws<InvalidDefinitionException>(() => ((MapElementConfig)Element("map", "locationcolumns=3")).LocationColumns);
            // An unknown chart series type ("cake") raises InvalidOperationException, a different
            // exception type than the map settings raise.
            Assert.Throws<InvalidOperationException>(() => ((ChartElementConfig)Element("chart", "chartseriestypes=pie,cake")).SeriesTypes);
        }
    }
}
