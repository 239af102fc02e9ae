/*
 * Gives an element a caption with no text, styled from caption-prefixed keys; subclasses may swap
 * it through the protected setter.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ElementWithCaptionConfig : ElementConfig
    {
        public TextElementConfig Caption { get; protected set; }

        public ElementWithCaptionConfig(AppExcelContentItem xml) : base(xml)
        {
            Caption = new TextElementConfig("Caption", null, xml);
        }
    }
}
