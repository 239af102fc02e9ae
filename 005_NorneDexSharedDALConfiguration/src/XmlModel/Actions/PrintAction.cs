/*
 * Maps the print XML element; sheet and file name each have a value attribute and a cell
 * attribute. SendAction inherits these, and any PrintAction button counts as PDF configured.
 */
using System.Xml.Serialization;
using NorneDex.Shared.DAL.Configuration.Migration;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("print")]
    public class PrintAction : ActionBase, IPrintAction
    {
        [XmlAttribute("sheet")]
        public string Sheet { get; set; }

        [XmlAttribute("sheetcell")]
        public string SheetCell { get; set; }

        [XmlAttribute("filename")]
        public string FileName { get; set; }

        [XmlAttribute("filenamecell")]
        public string FileNameCell { get; set; }

        [XmlAttribute("addedfrom")]
        public string AddedFrom { get; set; }
    }
}
