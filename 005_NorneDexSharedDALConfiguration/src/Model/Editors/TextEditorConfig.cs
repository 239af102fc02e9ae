/*
 * Adds one editor option, whether a barcode button is shown, read as a nullable bool from
 * showbarcodebutton.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class TextEditorConfig : EditorConfig
    {
        public bool? ShowBarcodeButton => Definitions["showbarcodebutton"].ToBool();


        public TextEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
