/*
 * Obsolete column shape used for listcolumn elements: index, type and caption as text, plus a
 * width. As in AppColumn, the width is a typed nullable value serialized through a hidden string
 * twin.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel.Serialization;
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    [Obsolete]
    public class AppListColumn
    {
        [XmlAttribute("index")]
        public string Index { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// A missing width attribute leaves this null. Malformed text throws while deserializing.
        /// </summary>
        [XmlAttributeGeneration("width")]
        public double? Width { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("width")]
        public string WidthString
        {
            get => ConfigXmlConvert.ToString(Width);
            set => Width = ConfigXmlConvert.ToDouble(value);
        }

        /// <summary>
        /// Runtime-only; XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool Center { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }
    }
}
