/*
 * Builds the typed configuration object for one XML content item in two steps. CreateElement first
 * switches on the item's input type. Info and action buttons are built directly, an output, null
 * or empty input type goes to the output switch, and any other input type goes to the editor
 * switch. Each helper then switches on the content type to pick the concrete class. No state is
 * kept, and each call wraps the given item in a new object.
 */
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    /// <summary>
    /// Static factory class to create properly types element configurations.
    /// </summary>
    public static class ElementConfigFactory
    {
        /// <summary>
        /// Creates a new element of the appropriate kind.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static ElementConfig CreateElement(AppExcelContentItem xml)
        {
            // String switch cases match by exact, case-sensitive comparison, so "Output" is not
            // treated as output and falls to the editor branch.
            switch (xml.InputType)
            {
                // The default label is written first, but it is taken only when no other case
                // matches, so every input type not named below is treated as an editor.
                default:
                    return CreateEditor(xml);
                case "output":
                // Items with no input type count as output; for example, a null input type with
                // content type "map" yields MapElementConfig.
                case null:
                case "":
                    return CreateOutputElement(xml);
                case "infobutton":
                    return new InfoButtonConfig(xml);
                case "actionbutton":
                    return new ActionButtonConfig(xml);
            }
        }

        private static ElementConfig CreateOutputElement(AppExcelContentItem xml)
        {
            switch (xml.ContentType)
            {
                // Unrecognized or missing content types on output items become a plain
                // OutputFieldConfig, which AppConfig.GetOutputFields picks up.
                default:
                    return new OutputFieldConfig(xml);
                case "chart":
                    return new ChartElementConfig(xml);
                case "spacer":
                    return new SpacerElementConfig(xml);
                case "image":
                    return new ImageElementConfig(xml);
                case "imageupload":
                    return new ImageUploadElementConfig(xml);
                case "html":
                    return new HtmlElementConfig(xml);
                case "header":
                    return new HeaderItemConfig(xml);
                case "grouplayout":
                    return new GroupLayoutConfig(xml);
                case "schedule":
                    return new ScheduleElementConfig(xml);
                case "list":
                    return new GridListConfig(xml);
                case "map":
                    return new MapElementConfig(xml);
                case "cardlist":
                    return new CardListConfig(xml);
                case "simplelist":
                    return new SimpleListConfig(xml);
            }
        }

        private static ElementConfig CreateEditor(AppExcelContentItem xml)
        {
            switch (xml.ContentType)
            {
                // An unlisted editor content type gets the base ElementConfig, which is not an
                // EditorConfig, so AppConfig.GetInputFields and GetFields leave it out.
                default:
                    return new ElementConfig(xml);
                case "integer":
                    return new IntegerEditorConfig(xml);
                case "toggle":
                    return new ToggleEditorConfig(xml);
                case "date":
                    return new DateEditorConfig(xml);
                case "time":
                    return new TimeEditorConfig(xml);
                case "datetime":
                    return new DateTimeEditorConfig(xml);
                case "checkbox":
                    return new CheckBoxConfig(xml);
                case "string":
                    return new TextEditorConfig(xml);
                case "percent":
                    return new PercentEditorConfig(xml);
                case "double":
                    return new DoubleEditorConfig(xml);
                case "currency":
                    return new CurrencyEditorConfig(xml);
                case "slider":
                    return new SliderEditorConfig(xml);
                // "imageupload" is also handled in the output switch, so it gives
                // ImageUploadElementConfig whatever the input type is.
                case "imageupload":
                    return new ImageUploadElementConfig(xml);
                case "signature":
                    return new SignatureElementConfig(xml);
            }
        }
    }
}
