using System;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Migration;
using NorneDex.Shared.DAL.Configuration.Model.App;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    /// <summary>
    /// Configuration for user interface elements.
    /// </summary>
    public class ElementConfig
    {
        #region Constructor

        /// <summary>
        /// Create a new element.
        /// </summary>
        /// <param name="xml">Element configuration XML.</param>
        public ElementConfig(AppExcelContentItem xml)
        {
            // A null XML item fails fast; every property below reads from it.
            this.Xml = xml ?? throw new ArgumentNullException(nameof(xml));
            // Definitions is shared with the XML item, not copied, so setters that write
            // Definitions change the item's definitions too.
            this.Definitions = xml.ItemDefinitions;
        }

        #endregion
        #region Properties

        /// <summary>
        /// XML content backing this object.
        /// </summary>
        public AppExcelContentItem Xml { get; }

        /// <summary>
        /// Gets the element definitions.
        /// </summary>
        public Definitions Definitions { get; }

        /// <summary>
        /// Gets or sets the cell ID into which default values will be downloaded.
        /// </summary>
        public string Id { get => Xml.Id; set => Xml.Id = value; }

        /// <summary>
        /// Excel cell relevant to this element.
        /// </summary>
        public string Address => Xml.Address;

        /// <summary>
        /// Caption of the element, depending on its type.
        /// </summary>
        public string CaptionXml => Xml.Caption;

        /// <summary>
        /// Name of cell whose contents define the caption of this input element.
        /// </summary>
        public string CaptionCell => Xml.CaptionCell;

        /// <summary>
        /// Input element type.
        /// </summary>
        public string InputType => Xml.InputType;

        /// <summary>
        /// The type of contents of this element.
        /// </summary>
        public string ContentType => Xml.ContentType;

        /// <summary>
        /// Placeholders allow creating a sequence of elements of arbitrary type.
        /// </summary>
        public bool IsPlaceholder => Xml.IsPlaceholder;

        /// <summary>
        /// A static name of the component, to be used with scripting.
        /// </summary>
        public string ComponentName => Definitions["componentname"].ToString();

        /// <summary>
        /// Name of sheet this input cell belongs to. If not set, app page definition default will be used.
        /// </summary>
        public string SheetName => Definitions["sheetname"].ToString();

        /// <summary>
        /// Rotation of the element, allows for upside down elements.
        /// </summary>
        public double? Rotation => Definitions["iselementrotated"].ToBool() == true ? 180 : default(double?);

        /// <summary>
        /// Background color of element, depending on its type.
        /// </summary>
        public ElementColor? BackgroundColor => Definitions["backgroundcolor"].ToColor();

        /// <summary>
        /// Cell defining the background color of the element.
        /// </summary>
        public string BackgroundColorCell => Definitions["backgroundcolorcell"].ToString();

        /// <summary>
        /// Radius of button corners in millimeters.
        /// </summary>
        public double? CornerRadius => Definitions["buttonradius"].ToDouble();

        /// <summary>
        /// Whether large ButtonInfo buttons have shades.
        /// </summary>
        public bool? HasShadow => Definitions["hasshadow"].ToBool();

        /// <summary>
        /// Whether the element is visible.
        /// </summary>
        public bool? IsVisible => Definitions["isvisible"].ToBool();

        /// <summary>
        /// Margin around the element (empty space).
        /// </summary>
        public ElementThickness? Margin => Definitions["margin"].ToThickness() ?? GetThickness("marginleft", "margintop", "marginright", "marginbottom");

        /// <summary>
        /// Padding around the element (content of element will be in a square)
        /// </summary>
        public ElementThickness? Padding => Definitions["padding"].ToThickness() ?? GetThickness("paddingleft", "paddingtop", "paddingright", "paddingbottom");

        /// <summary>
        /// Background opacity for the element.
        /// </summary>
        public double? Opacity => Definitions["buttonopacity"].ToDouble();

        /// <summary>
        /// Color of border around the element.
        /// </summary>
        public ElementColor? BorderColor => Definitions["bordercolor"].ToColor();

        /// <summary>
        /// Background image visualization overrides background color. Same as `backgroundimage=` in cells definitions. Setter included for scripting.
        /// </summary>
        public string BackgroundImage { get => Definitions["backgroundimage"].ToString(); set => Definitions["backgroundimage"] = value; }

        /// <summary>
        /// Element height.
        /// </summary>
        public ElementLength? Height => Definitions["height"].ToLength() ?? Definitions["buttonheight"].ToLength();

        /// <summary>
        ///  Group name under which this button appears on protocol
        /// </summary>
        public string GroupName => Definitions["groupname"].ToString();

        /// <summary>
        /// Protocol starts a caption with this text when the user selects an input field on not showing the initial value anymore.
        /// </summary>
        public string ProtocolCaption => Definitions["protocolcaption"].ToString();

        /// <summary>
        /// Protocol does not indicate this field on mobile.
        /// </summary>
        public bool ProtocolHidden => Definitions["protocolhidden"].ToBool() ?? false;

        #endregion

        #region Query

        /// <summary>
        /// Gets the action assigned to this element.
        /// </summary>
        /// <returns></returns>
        protected ActionBase GetAction()
        {
            return ActionMigration.GetAction(this);
        }

        #endregion

        private ElementThickness? GetThickness(string left, string top, string right, string bottom)
        {
            var l = Definitions[left].ToThickness();
            var t = Definitions[top].ToThickness();
            var r = Definitions[right].ToThickness();
            var b = Definitions[bottom].ToThickness();
            // Null when no side is set, so callers can tell "not configured" apart from an
            // all-zero thickness.
            if (l == null && t == null && r == null && b == null)
                return null;
            // Only sides that are set are taken, each from its own key; a missing side becomes 0.
            // For example, only "margintop" of 2 gives a thickness of 0, 2, 0, 0.
            return new ElementThickness(l?.Left ?? 0, t?.Top ?? 0, r?.Right ?? 0, b?.Bottom ?? 0);
        }
    }
}
