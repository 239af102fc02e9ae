/*
 * Maps the sendmail XML element. Each of to, cc, bcc, subject, body, sheet and file name comes as
 * a value attribute paired with a cell attribute.
 */
using System.Xml.Serialization;
using NorneDex.Shared.DAL.Configuration.Migration;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("sendmail")]
    public class SendMailAction : ActionBase, IPrintAction
    {
        [XmlAttribute("to")]
        public string To { get; set; }

        [XmlAttribute("tocell")]
        public string ToCell { get; set; }

        [XmlAttribute("cc")]
        public string Cc { get; set; }

        [XmlAttribute("cccell")]
        public string CcCell { get; set; }

        [XmlAttribute("bcc")]
        public string Bcc { get; set; }

        [XmlAttribute("bcccell")]
        public string BccCell { get; set; }

        [XmlAttribute("subject")]
        public string Subject { get; set; }

        [XmlAttribute("subjectcell")]
        public string SubjectCell { get; set; }

        [XmlAttribute("body")]
        public string Body { get; set; }

        [XmlAttribute("bodycell")]
        public string BodyCell { get; set; }

        /// <summary>
        /// When absent from the XML this stays false. HasButtonPdfConfigured still counts the
        /// button as PDF configured whenever AttachPdfCell is non-null, without reading that cell.
        /// </summary>
        [XmlAttribute("attachpdf")]
        public bool AttachPdf { get; set; }

        [XmlAttribute("attachpdfcell")]
        public string AttachPdfCell { get; set; }

        [XmlAttribute("sheet")]
        public string Sheet { get; set; }

        [XmlAttribute("sheetcell")]
        public string SheetCell { get; set; }

        [XmlAttribute("filename")]
        public string FileName { get; set; }

        [XmlAttribute("filenamecell")]
        public string FileNameCell { get; set; }
    }
}
