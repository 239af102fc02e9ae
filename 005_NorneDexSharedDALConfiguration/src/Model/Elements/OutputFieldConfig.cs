/*
 * Configures an output field: a captioned element with a metric, whose shown value is a text
 * element built from the value definition. It adds number format, decimals, cell format, summary
 * and recalculation flags, and an action obtained through GetAction.
 */
using System;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class OutputFieldConfig : ElementWithCaptionAndMetricConfig
    {
        public TextElementConfig Value { get; }

        public bool IsPercentFormat { get; }

        public string NumberFormat => Definitions["numberformat"].ToString();

        public int? Decimals => Definitions["decimals"].ToInt();

        public bool? UseCellFormat => Definitions["usecellformat"].ToBool();

        public bool? ShowInSummary => Definitions["showinsummary"].ToBool();

        public bool? AutoRecalc
        {
            get => Definitions["autorecalc"].ToBool();
            // Writes the nullable flag back into the definitions, so later reads of AutoRecalc
            // return the new value.
            set => Definitions["autorecalc"] = value;
        }

        public ActionBase Action => GetAction();

        public OutputFieldConfig(AppExcelContentItem xml) : base(xml)
        {
            // The value's styling is read from value-prefixed keys such as valuetextcolor and
            // valuefontsize.
            Value = new TextElementConfig("Value", Definitions["value"].ToString(), Xml);
        }
    }
}
