using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.App;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    /// <summary>
    /// Configuration parsed from the XML and Excel data that goes inside it.
    /// </summary>
    public class AppConfig
    {
        #region Constructor

        /// <summary>
        /// Create a new configuration.
        /// </summary>
        /// <param name="xml">Xml structure containing app configuration.</param>
        /// <param name="definitions">Definitions XML.</param>
        public AppConfig(AppConfiguration xml, string definitions)
        {
            // A null XML fails fast here; everything below reads from it and from Xml.Pages.
            Xml = xml ?? throw new ArgumentNullException(nameof(xml));
            // Definitions is built from the string as given; the parameterless constructor passes
            // null here, so any handling of a missing definitions string is left to Definitions.
            Definitions = new Definitions(definitions);
            // create objects from what's in the XML
            var pages = new List<PageConfig>();
            // A null page array yields an empty page list rather than an exception.
            foreach (var xp in xml.Pages ?? new AppPage[0])
            {
                // Each page is built on its own, so one malformed page cannot stop the rest of the
                // app from loading.
                try
                {
                    // A page that throws while being built is dropped from Pages but stays in
                    // Xml.Pages, so the two can differ until Pages is set again.
                    var p = new PageConfig(xp);
                    pages.Add(p);
                }
                catch
                {
                    // ignore when fails
                }
            }
            // Wrapped read-only so callers must go through the Pages setter, which keeps Xml.Pages
            // in step.
            _pages = pages.AsReadOnly();
        }

        /// <summary>
        /// Create a new configuration.
        /// </summary>
        public AppConfig()
            : this(new AppConfiguration(), null)
        { }

        #endregion
        #region Properties

        /// <summary>
        /// Xml configuration backing this variable.
        /// </summary>
        public AppConfiguration Xml { get; }

        /// <summary>
        /// Definitions from Excel backing this variable.
        /// </summary>
        public Definitions Definitions { get; }

        /// <summary>
        /// Collection of app pages. These form the builder user interface, the whole app at the same time. Only a page at a time is displayed.
        /// </summary>
        public IReadOnlyList<PageConfig> Pages
        {
            // Returns the current list; elements and pages are looked up from this, not from Xml.
            get => _pages;
            set
            {
                // Null is replaced with an empty list, so Pages is never null after assignment.
                _pages = value ?? new List<PageConfig>();
                // Rebuilds the XML page array from the new list so that serializing Xml reflects
                // the assigned pages, in the same order.
                Xml.Pages = _pages.Select(x => x.Xml).ToArray();
            }
        }

        private IReadOnlyList<PageConfig> _pages;

        #endregion
        #region Global definitions

        /// <summary>
        /// Send content type.
        /// </summary>
        public string ContentType => Definitions["contenttype"].ToString() ?? "form";

        /// <summary>
        /// The name of image to be used as a loading background on app start. Setter included for scripting.
        /// </summary>
        public string SplashScreenImage { get => Definitions["splashscreenimage"].ToString(); set => Definitions["splashscreenimage"] = value; }

        /// <summary>
        /// If `true`, the app will ask for full screen on some occasions, such as when starting.
        /// </summary>
        public bool? EnableFullScreen => Definitions["enablefullscreen"].ToBool();

        /// <summary>
        /// Default text and icons color on the page.
        /// </summary>
        public ElementColor? HeaderColor => Definitions["headercolor"].ToColor();

        /// <summary>
        /// Default header text color on the carousel.
        /// </summary>
        public ElementColor? HeaderCaptionColor => Definitions["headercaptioncolor"].ToColor();

        /// <summary>
        /// The opacity of the image at the top of the app. Ranges from 0 to 10. Default is 5, except if HeaderFade is set to `true`, in which case default is 0.
        /// </summary>
        public double? HeaderOpacity => Definitions["headeropacity"].ToDouble();

        /// <summary>
        /// Header opacity normalized to 0 - 1 range.
        /// </summary>
        public double? HeaderOpacityNormalized => HeaderOpacity / 10;

        /// <summary>
        /// If `true`, the image in the header fades out as the user scrolls.
        /// </summary>
        public bool? HeaderFade => Definitions["headerfade"].ToBool();

        /// <summary>
        /// Background color of the app.
        /// </summary>
        public ElementColor? BackgroundColor => Definitions["backgroundcolor"].ToColor();

        /// <summary>
        /// Name of the image in Images sheet to be used in the background of this app.
        /// </summary>
        public string BackgroundImage { get => Definitions["backgroundimage"].ToString(); set => Definitions["backgroundimage"] = value; }

        /// <summary>
        /// Background image opacity.
        /// </summary>
        public double? BackgroundOpacity => Definitions["backgroundopacity"].ToDouble();

        /// <summary>
        /// Background opacity normalized to 0-1 range.
        /// </summary>
        public double? BackgroundOpacityNormalized => BackgroundOpacity / 10;

        /// <summary>
        /// Name of a image to be used on the top area.
        /// </summary>
        public string TopAreaImage { get => Definitions["topareaimage"].ToString(); set => Definitions["topareaimage"] = value; }

        /// <summary>
        /// Scaling on the top image.
        /// </summary>
        public ImageAspect? TopAreaImageMode => Definitions["topareaimagemode"].ToEnum<ImageAspect>();

        /// <summary>
        /// Horizontal alignment for the top area image.
        /// </summary>
        public ElementAlignment? TopAreaImageHorzAlign => Definitions["topareaimagehorzalign"].ToEnum<HorizontalAlignment>().ToElementAlignment();

        /// <summary>
        /// Gets the height of the top area in mm - if set.
        /// </summary>
        public ElementLength? TopAreaHeight => Definitions["topareaheight"].ToLength();

        /// <summary>
        /// Background color of the top area - only relevant when a color image is defined.
        /// </summary>
        public ElementColor? TopAreaBackgroundColor => Definitions["topareabackgroundcolor"].ToColor();

        /// <summary>
        /// If set to TRUE, top area is only shown on the first page.
        /// </summary>
        public bool? TopAreaOnFirstPageOnly => Definitions["topareaonfirstpageonly"].ToBool();

        /// <summary>
        /// If set to `true`, the name of the app will appear in the navigation bar.
        /// </summary>
        public bool? ShowAppNameInTitleBar => Definitions["showappnameintitlebar"].ToBool();

        /// <summary>
        /// Type of navigation menu button to display in action bar.
        /// </summary>
        public ActionButtonType? ActionButtonType => Definitions["actionbuttontype"].ToEnum<ActionButtonType>();

        /// <summary>
        /// Horizontal padding of the whole screen in millimeters. Setter included for scripting.
        /// </summary>
        public double? PaddingHorz { get => Definitions["paddinghorz"].ToDouble(); set => Definitions["paddinghorz"] = value; }

        /// <summary>
        /// Vertical padding of the whole screen in millimeters. Setter included for scripting.
        /// </summary>
        public double? PaddingVert { get => Definitions["paddingvert"].ToDouble(); set => Definitions["paddingvert"] = value; }

        /// <summary>
        /// Color of the background behind the page tabs button.
        /// </summary>
        public ElementColor? ActionButtonColor => Definitions["actionbuttoncolor"].ToColor();

        /// <summary>
        /// Color of the background behind action button tabs (like Calculate and Log).
        /// </summary>
        public ElementColor? FunctionButtonColor => Definitions["functionbuttoncolor"].ToColor();

        /// <summary>
        /// Vertical distance between page element and between page and top/bottom area.
        /// </summary>
        public double? Spacing => Definitions["spacing"].ToDouble();

        /// <summary>
        /// Color of the tabs that select page tabs that switch between pages.
        /// </summary>
        public ElementColor? PageButtonColor => Definitions["pagebuttoncolor"].ToColor();

        /// <summary>
        /// Color of the shading beneath single tabs in the tab bar that switch between pages.
        /// </summary>
        public ElementColor? PageTabsSelectionColor => Definitions["pagetabsselectioncolor"].ToColor();

        /// <summary>
        /// Height of page tabs bar.
        /// </summary>
        public double? PageTabsHeight => Definitions["pagetabsheight"].ToDouble();

        /// <summary>
        /// Defines fill method for page tabs.
        /// </summary>
        public FillStackLayoutMode PageTabsFillMode => Definitions["pagetabsfillmode"].ToEnum<FillStackLayoutMode>().GetValueOrDefault();

        /// <summary>
        /// Workbook should be recalculated after the `input.cell` is set to `input.value`. Setter included for scripting.
        /// </summary>
        public bool AutoRecalc { get => Definitions["autorecalc"].ToBool().GetValueOrDefault(); set => Definitions["autorecalc"] = value; }

        /// <summary>
        /// The address of a cell that will contain the logged in user's email address.
        /// </summary>
        public string UserEmailCell => Definitions["useremailcell"].ToString();

        /// <summary>
        /// Address of the cell that will contain optional app parameters supplied via a URL such as: #open?file=Tutorials/Gallery.xlsx&param=yourValueHere
        /// </summary>
        public string ParamCell => Definitions["paramcell"].ToString();

        /// <summary>
        /// Address of the cell that will contain the file name of the page id the app is being started on. For example, if the URL given to the app is https://.../~Default.aspx?StartPage=Builder.aspx, this will contains Builder.aspx.
        /// </summary>
        public string StartPageCell => Definitions["startpagecell"].ToString();

        /// <summary>
        /// If `true`, automatic recalculation of the spreadsheet after changing an input field will be disabled, and the app will instead present a Recalculate button to toggle the recalculation manually.
        /// </summary>
        public bool ManualRecalc => Definitions["manualrecalc"].ToBool().GetValueOrDefault();

        /// <summary>
        /// If true, input cell values will be cleared to 0 (or today's date in case of a date field) after each sending (if server sync occurs).
        /// </summary>
        public bool ClearValuesAfterUpload => Definitions["clearvaluesafterupload"].ToBool() ?? true;

        /// <summary>
        /// Location tracking mode.
        /// </summary>
        public LocationRequirement UploadLocation => Definitions["uploadlocation"].ToEnum<LocationRequirement>().GetValueOrDefault();

        /// <summary>
        /// If `true`, the app will not check for updates automatically every time it loads.
        /// </summary>
        public bool DisableAutoUpdateCheck => Definitions["disableautoupdatecheck"].ToBool().GetValueOrDefault();

        /// <summary>
        /// If `true`, the app window will not request automatic adding to the home screen on Android devices.
        /// </summary>
        public bool DisableAutoAddToHomescreen => Definitions["disableautoaddtohomescreen"].ToBool().GetValueOrDefault();

        /// <summary>
        /// If `true`, the EAA app updates will surpass the phone storage limits to install the update. (only on Android, required to install new version after changing java app version for example).
        /// </summary>
        public bool ForceUpdates => Definitions["forceupdates"].ToBool().GetValueOrDefault();

        /// <summary>
        /// Setting this to `true` will disable app page switcher.
        /// </summary>
        public bool DisablePageSelection => Definitions["disablepageselection"].ToBool().GetValueOrDefault();

        /// <summary>
        /// Setting this to `false` will disable pushing content with Action buttons to the server, leaving just local pushes.
        /// </summary>
        public bool AllowPushToServer => Definitions["allowpushtoserver"].ToBool().GetValueOrDefault();

        /// <summary>
        /// If `false`, the app will not be able to push data into the spreadsheets. Use option to enable that for this app. The default value for all apps except `Login.aspx` is `true`.
        /// </summary>
        public bool AllowPushToSheet => Definitions["allowpushtosheet"].ToBool() ?? true;

        /// <summary>
        /// If `true`, the users using this app will be able to upload their calculations with them to know what result each calculation had.
        /// </summary>
        public bool AllowUploadCalculations { get => Definitions["allowuploadcalculations"].ToBool().GetValueOrDefault(); set => Definitions["allowuploadcalculations"] = value; }

        /// <summary>
        /// If false, the users using this app will not be able to store calculations to their local device storage.
        /// </summary>
        public bool AllowStoreCalculations { get => Definitions["allowstorecalculations"].ToBool() ?? true; set => Definitions["allowstorecalculations"] = value; }

        /// <summary>
        /// Set to `false` to disable adding comments to calculations.
        /// </summary>
        public bool AllowComments => Definitions["allowcomments"].ToBool() ?? true;

        /// <summary>
        /// Name of sheet to which to output print result cell (defined via `printsheet=`) when this is different from sheet of the app page itself. Setter included for scripting.
        /// </summary>
        public string PrintSheet { get => Definitions["printsheet"].ToString(); set => Definitions["printsheet"] = value; }

        /// <summary>
        /// Name of cell to output user-set file name of generated print PDF file. Setter included for scripting.
        /// </summary>
        public string PrintSheetCell { get => Definitions["printsheetcell"].ToString(); set => Definitions["printsheetcell"] = value; }

        /// <summary>
        /// When set, a PDF file of the current calculation will be generated upon uploading, using this name (in sub-folder "Prints" on server). Setter included for scripting.
        /// </summary>
        public string PrintFileName { get => Definitions["printfilename"].ToString(); set => Definitions["printfilename"] = value; }

        /// <summary>
        /// When set, the saved Excel file of the current calculation will be renamed to contain the content of the cell set here. Setter included for scripting.
        /// </summary>
        public string PrintFileNameCell { get => Definitions["printfilenamecell"].ToString(); set => Definitions["printfilenamecell"] = value; }

        /// <summary>
        /// Setting this to `true` prevents the app from partially collapsing the front page at the top on launch (if at least one of the top area images presents a caption).
        /// </summary>
        public bool? DisableTopAreaAutoCollapse => Definitions["disabletopareaautocollapse"].ToBool();

        /// <summary>
        /// If `true`, the app will first calculate the sheet before reading it. It may be useful if you have any functions. Enabling this will have a performance impact.
        /// </summary>
        public bool UseNewLayoutCalculation { get => Definitions["usenewlayoutcalculation"].ToBool().GetValueOrDefault(); set => Definitions["usenewlayoutcalculation"] = value; }

        /// <summary>
        /// Setting this to `false` will disable device storage for sharing calculations between users.
        /// </summary>
        public bool ShowSurveyHistory => Definitions["showsurveyhistory"].ToBool() ?? true;

        /// <summary>
        /// If `true`, logged in admin users (e.g. assigned to group "admingroup") will be able to see client-private calculations of other App makers.
        /// </summary>
        public bool AdminCanSeePrivateCalculations => Definitions["admincanseeprivatecalculations"].ToBool().GetValueOrDefault();

        /// <summary>
        /// When set to `true`, shared calculations will not be calculated on the server, and will rely only on client-side calculations. If the file contains any {ServerOnly} calcs, grid lists or maps, those values will not be calculated in shared calculations.
        /// </summary>
        public bool DisableServerRecalc => Definitions["disableserverrecalc"].ToBool().GetValueOrDefault();

        /// <summary>
        /// Whether the app will fetch all shared calculations at once from the server, or will need to load them repeatedly (when user asks for more).
        /// </summary>
        public bool AsyncLists => Definitions["asynclists"].ToBool().GetValueOrDefault();

        /// <summary>
        /// Setting this `true` will get always notifications data from server for all lists. Convenient for notifications handling.
        /// </summary>
        public bool ListDataNotifications => Definitions["listdatanotifications"].ToBool().GetValueOrDefault();

        /// <summary>
        /// Setting this `true` will get all push notifications of the filters (Notifications user filter, History user filter, Exposed to group filter or Exposed outside group).
        /// </summary>
        public bool ProtocolPushNotifications => Definitions["protocolpushnotifications"].ToBool().GetValueOrDefault();

        #endregion
        #region Element querying

        /// <summary>
        /// Gets all non-placeholder elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ElementConfig> GetElements()
        {
            // Placeholders are skipped here, so every query below that builds on this one also
            // never returns a placeholder.
            return Pages.SelectMany(x => x.Elements).Where(x => !x.IsPlaceholder);
        }

        /// <summary>
        /// Gets all non-placeholder elements in this app.
        /// </summary>
        /// <typeparam name="T">Element type.</typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetElements<T>()
            where T : ElementConfig
        {
            // OfType also matches subclasses, so a query for a base type returns every derived
            // kind too.
            return GetElements().OfType<T>();
        }

        /// <summary>
        /// Gets all editor elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<EditorConfig> GetInputFields()
        {
            return GetElements<EditorConfig>();
        }

        /// <summary>
        /// Gets all output field elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<OutputFieldConfig> GetOutputFields()
        {
            return GetElements<OutputFieldConfig>();
        }

        /// <summary>
        /// Gets all field elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ElementConfig> GetFields()
        {
            // Editors come first, then output fields; the result is lazy and re-reads Pages each
            // time it is enumerated.
            return GetInputFields().Concat<ElementConfig>(GetOutputFields());
        }

        /// <summary>
        /// Gets all field and image upload elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ElementConfig> GetLogFields()
        {
            // An element that is both a field type and an image upload type would appear twice in
            // this sequence.
            return GetFields().Concat(GetImageUploads());
        }

        /// <summary>
        /// Gets all list elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ListConfig> GetLists()
        {
            return GetElements<ListConfig>();
        }

        /// <summary>
        /// Gets all chart elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ChartElementConfig> GetCharts()
        {
            return GetElements<ChartElementConfig>();
        }

        /// <summary>
        /// Gets all image elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ImageElementConfig> GetImages()
        {
            return GetElements<ImageElementConfig>();
        }

        /// <summary>
        /// Gets all action button elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ActionButtonConfig> GetActionButtons()
        {
            return GetElements<ActionButtonConfig>();
        }

        /// <summary>
        /// Gets all image upload elements in this app.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ImageUploadElementBaseConfig> GetImageUploads()
        {
            return GetElements<ImageUploadElementBaseConfig>();
        }
        #endregion
        #region Query

        /// <summary>
        /// Gets the page an element is on.
        /// </summary>
        /// <param name="element">Element to check.</param>
        /// <returns></returns>
        public PageConfig GetPage(ElementConfig element)
        {
            // Returns null when the element is on no page; matching uses the element list's
            // Contains, so it depends on the element instance or its equality.
            return Pages.FirstOrDefault(x => x.Elements.Contains(element));
        }

        /// <summary>
        /// Gets the default sheet name for an element. If the element itself has a sheet name defined, this will return that. Otherwise, it will return the default sheet name of the element's page.
        /// </summary>
        /// <param name="element">Element to check.</param>
        /// <returns></returns>
        public string GetDefaultSheetName(ElementConfig element)
        {
            // A null element is rejected up front rather than being searched for across pages.
            if (element == null)
                throw new ArgumentNullException(nameof(element));
            // The element's own sheet name wins over the page default, even when it is an empty
            // string.
            if (element.SheetName != null)
                return element.SheetName;
            // Only elements without their own sheet name need the page lookup.
            var page = GetPage(element);
            // An element on no page has no default sheet, so null is returned instead of failing.
            if (page == null)
                return null;
            return page.SheetName;
        }

        #endregion

        /// <summary>
        /// Gets the string that represents the definitions contained in this configuration.
        /// </summary>
        public string DefinitionsString => Definitions.RawData;
    }
}
