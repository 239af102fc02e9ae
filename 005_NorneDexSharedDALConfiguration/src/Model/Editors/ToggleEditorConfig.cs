/*
 * Configures toggle editors: a list of value and display-text pairs parsed from the valuelist
 * definition, plus flags for allowing an empty value and forcing a valid selection.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class ToggleEditorConfig : StepsEditorConfig
    {
        /// <summary>
        /// The list is rebuilt from the definitions on every access, so changes made to a returned
        /// list are not kept.
        /// </summary>
        public List<ToggleValue> ValueList => Definitions["valuelist"].ToObjects(ParseToggleValue);

        public bool? AllowEmptyValue => Definitions["allowemptyvalue"].ToBool();

        public bool? ForceValidSelection => Definitions["forcevalidselection"].ToBool();

        public ToggleEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }

        private ToggleValue ParseToggleValue(DefinitionObject obj)
        {
            // Position 0 of each definition object becomes the value and position 1 the label;
            // both are turned into strings, so Value holds a string here.
            return new ToggleValue {Value = obj.GetValueAt(0).ToString(), DisplayText = obj.GetValueAt(1).ToString()};
        }
    }

    public class ToggleValue
    {
        public object Value { get; set; }

        public string DisplayText { get; set; }
    }
}
