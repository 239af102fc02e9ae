/*
 * Holds a case-insensitive map from setting name to DefinitionValue. The map is filled by parsing
 * a string of name=value pairs separated by semicolons, and ToString and RawData write it back out
 * in the same shape. The indexer is the single write path: LoadFromRawData sends every parsed pair
 * through it. Its rules therefore apply both to loading and to callers: empty names are ignored,
 * empty values delete the entry, and later names overwrite earlier ones. Reading an unknown or
 * null name yields DefinitionValue.Empty instead of throwing. The string constants, including
 * those in the nested static classes, are the key names callers pass to the indexer;
 * ChartElementConfig, for example, reads chart settings this way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Shared.DAL.Configuration.DefinitionsModel
{
public class Definitions
{
    public const double MaxOpacity = 10.0;

    /// <summary>
    /// Keys are matched against _data without regard to case, so these lower-case strings also find
    /// entries written as, say, HasShadow=1 in the raw data.
    /// </summary>
    public const string IsElementRotated = "iselementrotated";
    public const string HasShadow = "hasshadow";
    public const string HeaderColor = "headercolor";
    public const string HeaderCaptionColor = "headercaptioncolor";
    public const string HeaderOpacity = "headeropacity";
    public const string HeaderFade = "headerfade";
    public const string BackgroundColorStart = "backgroundcolorstart";
    public const string BackgroundColorEnd = "backgroundcolorend";
    /// <summary>
    /// headerfontsize is also the string of ScheduleHeaderFontSize, so both constants read and
    /// write one shared entry.
    /// </summary>
    public const string HeaderFontSize = "headerfontsize";
    public const string HeaderImage = "headerimage";
    public const string HeaderSeparatorColor = "headerseparatorcolor";
    public const string GroupName = "groupname";
    public const string ColumnSpacing = "columnspacing";
    public const string ElementWidth = "elementwidth";
    public const string Height = "height";
    public const string ButtonHeight = "buttonheight";
    public const string MainPadding = "mainpadding";
    public const string MainColor = "maincolor";
    public const string ColumnIndex = "columnindex";
    public const string ResultType = "resulttype";
    public const string ValueFontStyle = "valuefontstyle";
    public const string ValueMultiline = "valuemultiline";
    public const string Value = "value";
    public const string ValueSource = "valuesource";
    public const string MultilineCaption = "multilinecaption";
    public const string HeaderIcon = "headericon";
    public const string ShowInSummary = "showinsummary";
    public const string OnlyShowOn = "onlyshowon";
    public const string SummaryWidth = "summarywidth";
    public const string SummaryOpacity = "summaryopacity";
    public const string EditorType = "editortype";
    public const string MarkerText = "markertext";
    public const string ChartOrientation = "chartorientation";
    public const string HTMLurl = "htmlurl";
    public const string DialogColor = "dialogcolor";
    public const string DialogToColor = "dialogtocolor";
    public const string BackgroundColor = "backgroundcolor";
    public const string BackgroundColorCell = "backgroundcolorcell";
    public const string BackgroundImage = "backgroundimage";
    public const string BackgroundOpacity = "backgroundopacity";
    public const string Metric = "metric";
    public const string MetricText = "metrictext";
    public const string NumberFormat = "numberformat";
    public const string MinValue = "minvalue";
    public const string MaxValue = "maxvalue";
    public const string TextColor = "textcolor";
    public const string TextFontSize = "textfontsize";
    public const string ButtonRadius = "buttonradius";
    public const string BorderColor = "bordercolor";
    public const string ElementColor = "elementcolor";
    public const string UseCellBackgroundColor = "usecellbackgroundcolor";
    public const string ButtonOpacity = "buttonopacity";
    public const string SeparatorColor = "separatorcolor";
    public const string ShowFooter = "showfooter";
    /// <summary>
    /// Some constants store a string that differs from their own name. EditorShowEditButtons stores
    /// showeditbuttons, and HeaderLabelBackgroundColor stores labelbackgroundcolor. Raw data must
    /// use the stored string, not the constant's name.
    /// </summary>
    public const string EditorShowEditButtons = "showeditbuttons";
    public const string HeaderLabelBackgroundColor = "labelbackgroundcolor";
    public const string ComponentName = "componentname";
    public const string UseCellFormat = "usecellformat";
    public const string ImageUrlPrefix = "imageurlprefix";
    public const string TrackColor = "trackcolor";
    public const string TrackSelectionColor = "trackselectioncolor";
    public const string ThumbColor = "thumbcolor";
    public const string Decimals = "decimals";
    public const string ProtocolCaption = "protocolcaption";
    public const string ProtocolHidden = "protocolhidden";
    public const string SummaryBackgroundColor = "summarybackgroundcolor";
    public const string MarkerTextColor = "markertextcolor";
    public const string MarkerFontSize = "markerfontsize";
    public const string FooterColor = "footercolor";
    public const string ValueTextColor = "valuetextcolor";
    public const string ValueNegativeTextColor = "valuenegativetextcolor";
    public const string ValueFontSize = "valuefontsize";
    public const string ValueAutoShrinkFontSize = "valueautoshrinkfontsize";
    public const string CaptionTextColor = "captiontextcolor";
    public const string CaptionFontSize = "captionfontsize";
    public const string MetricTextColor = "metrictextcolor";
    public const string MetricFontSize = "metricfontsize";
    public const string ValueList = "valuelist";
    public const string ForceValidSelection = "forcevalidselection";
    public const string AllowEmptyValue = "allowemptyvalue";
    public const string ImageFile = "imagefile";
    public const string ImageCell = "imagecell";
    /// <summary>
    /// imagefillmode is shared with CardListImageFillMode, so setting either constant overwrites
    /// the value seen through the other.
    /// </summary>
    public const string ImageFillMode = "imagefillmode";
    public const string ImageHorzAlign = "imagehorzalign";
    public const string ImageClickEvent = "imageclickevent";
    public const string DeltaStep = "deltastep";
    public const string OnlineValue = "onlinevalue";
    /// <summary>
    /// topareaimage equals HubDefinitions.TopAreaImage, so the outer and hub constants address the
    /// same entry.
    /// </summary>
    public const string TopAreaImage = "topareaimage";
    public const string TopAreaImageMode = "topareaimagemode";
    public const string TopAreaImageHorzAlign = "topareaimagehorzalign";
    public const string TopAreaBackgroundColor = "topareabackgroundcolor";
    public const string TopAreaOnFirstPageOnly = "topareaonfirstpageonly";
    public const string ShowAppNameInTitleBar = "showappnameintitlebar";
    /// <summary>
    /// padding is shared with HubDefinitions.Padding. The four side keys below are separate
    /// entries, and nothing here combines them with padding.
    /// </summary>
    public const string Padding = "padding";
    public const string PaddingLeft = "paddingleft";
    public const string PaddingTop = "paddingtop";
    public const string PaddinRight = "paddingright";
    public const string PaddingBottom = "paddingbottom";
    public const string Margin = "margin";
    public const string MarginLeft = "marginleft";
    public const string MarginTop = "margintop";
    public const string MarginRight = "marginright";
    public const string MarginBottom = "marginbottom";
    public const string TopAreaHeight = "topareaheight";
    public const string DisableTopAreaAutoCollapse = "disabletopareaautocollapse";
    /// <summary>
    /// This key still has its own entry. Setting actionbuttontype leaves disableactionbutton
    /// untouched and the other way round, so both can be present in one definition string.
    /// </summary>
    [Obsolete("Use ActionButtonType")]
    public const string DisableActionButton = "disableactionbutton";
    public const string ActionButtonType = "actionbuttontype";
    public const string ActionButtonColor = "actionbuttoncolor";
    public const string FunctionButtonColor = "functionbuttoncolor";
    public const string CaptionHorzAlign = "captionhorzalign";
    public const string CaptionVertAlign = "captionvertalign";
    public const string CaptionAlign = "captionalign";
    public const string MetricHorzAlign = "metrichorzalign";
    public const string MetricVertAlign = "metricvertalign";
    public const string ValueHorzAlign = "valuehorzalign";
    public const string RunApp = "runapp";
    public const string RunAppParamCell = "runappparamcell";
    public const string ValueCheckedColor = "valuecheckedcolor";
    public const string ValueUncheckedColor = "valueuncheckedcolor";
    public const string ShowBarcodeButton = "showbarcodebutton";
    public const string ActionInfo = "actioninfo";
    public const string LinkInfo = "linkinfo";
    public const string IsVisible = "isvisible";
    public const string IsVisibleCell = "isvisiblecell";
    /// <summary>
    /// List settings store keys without the List prefix; ListMaxEmptyRows, for example, is stored
    /// as maxemptyrows.
    /// </summary>
    public const string ListMaxEmptyRows = "maxemptyrows";
    public const string ListAllowEmptyValues = "allowemptyvalues";
    public const string ListIsVisibleColumn = "isvisiblecolumn";
    public const string ListUseCellBackgroundColors = "usecellbackgroundcolors";
    public const string ListIdColumn = "idcolumn";
    public const string ListDataNotificationColumns = "datanotificationcolumns";
    /// <summary>
    /// Most grid constants drop the Grid prefix in the stored key (showcolumnheader, sortcolumn),
    /// while some keep it (gridrowheight, gridtheme). Lookups go by the string alone.
    /// </summary>
    public const string GridRowHeight = "gridrowheight";
    public const string GridShowColumnHeader = "showcolumnheader";
    public const string GridShowSearchPanel = "showsearchpanel";
    public const string GridShowFilterButton = "showfilterbutton";
    public const string GridShowDashboardButton = "showdashboardbutton";
    public const string GridHeaderAvailable = "headeravailable";
    public const string GridNameColumn = "namecolumn";
    public const string GridLocationColumns = "locationcolumns";
    public const string GridListColumns = "listcolumns";
    public const string GridDetailColumns = "detailcolumns";
    public const string GridDrillDownColumns = "drilldowncolumns";
    public const string GridSumColumns = "sumcolumns";
    /// <summary>
    /// sortcolumns and sortcolumn are different keys, so these two constants never read each
    /// other's value.
    /// </summary>
    [Obsolete("Use GridSortColumn")]
    public const string GridSortColumns = "sortcolumns";
    public const string GridSearchColumns = "searchcolumns";
    public const string GridCollapseGroups = "gridcollapsegroups";
    public const string GridAllowEdit = "gridallowedit";
    public const string GridSortColumn = "sortcolumn";
    public const string GridSortOrder = "sortorder";
    public const string GridGroupColumn = "groupcolumn";
    public const string GridFrozenRowsCount = "frozenrowscount";
    public const string GridFrozenColumnsCount = "frozencolumnscount";
    public const string GridAllowLineBreak = "allowlinebreak";
    public const string GridHorizontalScrolling = "horizontalscrolling";
    public const string GridTheme = "gridtheme";
    public const string ShowDashboardInFunctionMenu = "showdashboardinfunctionmenu";
    public const string ShowListWhenFiltering = "showlistwhenfiltering";
    public const string StartWithDashboard = "startwithdashboard";
    public const string DashboardTheme = "dashboardtheme";
    public const string DashboardBackgroundColor = "dashboardbackgroundcolor";
    public const string DashboardColorPalette = "dashboardcolorpalette";
    public const string DashboardCountTiles = "dashboardcounttiles";
    public const string DashboardSumTiles = "dashboardsumtiles";
    public const string DashboardCountCharts = "dashboardcountcharts";
    public const string DashboardSumCharts = "dashboardsumcharts";

    /// <summary>
    /// These keys are mixed case, unlike the rest. The OrdinalIgnoreCase dictionary still matches
    /// gridlines or GRIDLINES in raw data to them. ToString writes each value's RawName, which is
    /// built from the name passed on the last set.
    /// </summary>
    public const string GridLines = "GridLines";
    public const string GridRowBackgroundColor = "GridRowBackgroundColor";
    public const string GridRowForegroundColor = "GridRowForegroundColor";
    public const string GridAlternateRowBackgroundColor = "GridAlternateRowBackgroundColor";
    public const string GridSelectionBackgroundColor = "GridSelectionBackgroundColor";
    public const string GridSelectionForegroundColor = "GridSelectionForegroundColor";
    public const string GridHeaderBackgroundColor = "GridHeaderBackgroundColor";
    public const string GridHeaderForegroundColor = "GridHeaderForegroundColor";
    public const string GridGroupBackgroundColor = "GridGroupBackgroundColor";
    public const string GridGroupForegroundColor = "GridGroupForegroundColor";
    
    /// <summary>
    /// Card list keys drop the CardList prefix. categorycolumn, categorycolorpalette and
    /// imagefillmode coincide with schedule or general keys and share their entries.
    /// </summary>
    public const string CardListCardTemplate = "cardtemplate";
    public const string CardListCardColor = "cardcolor";
    public const string CardListCardPadding = "cardpadding";
    public const string CardListCategoryColumn = "categorycolumn";
    public const string CardListCategoryWidth = "categorywidth";
    public const string CardListCategoryColorPalette = "categorycolorpalette";
    public const string CardListImageWidth = "imagewidth";
    public const string CardListImageHeight = "imageheight";
    public const string CardListImageFillMode = "imagefillmode";
    public const string CardListTitleTextColor = "titletextcolor";
    public const string CardListInfoTextColor = "infotextcolor";
    public const string UseRoundImages = "useroundimages";
    
    /// <summary>
    /// axiscolor is read by ChartElementConfig.AxisColor through ToColor.
    /// </summary>
    public const string AxisColor = "axiscolor";
    
    /// <summary>
    /// Schedule keys drop the Schedule prefix. theme is the stored key for ScheduleTheme, distinct
    /// from gridtheme and dashboardtheme.
    /// </summary>
    public const string ScheduleTheme = "theme";
    public const string ScheduleViewMode = "viewmode";
    public const string ScheduleWorkStartHour = "workstarthour";
    public const string ScheduleWorkEndHour = "workendhour";
    /// <summary>
    /// categorycolorpalette is the same string as CardListCategoryColorPalette, and categorycolumn
    /// below matches CardListCategoryColumn. A schedule and a card list set in one Definitions
    /// therefore share these values.
    /// </summary>
    public const string ScheduleCategoryColorPalette = "categorycolorpalette";
    public const string ScheduleStartDateColumn = "startdatecolumn";
    public const string ScheduleEndDateColumn = "enddatecolumn";
    public const string ScheduleCategoryColumn = "categorycolumn";
    public const string ScheduleTimeSlotInterval = "timeslotinterval";
    /// <summary>
    /// The stored key is timeslotintervalheight, which is longer than the constant's name suggests.
    /// </summary>
    public const string ScheduleTimeSlotHeight = "timeslotintervalheight";
    public const string ScheduleTimeSlotBackgroundColor = "timeslotbackgroundcolor";
    public const string ScheduleTimeSlotBorderColor = "timeslotbordercolor";
    public const string ScheduleTimeSlotNonWorkingHoursBackgroundColor = "timeslotnonworkinghoursbackgroundcolor";
    public const string ScheduleTimeSlotNonWorkingHoursBorderColor = "timeslotnonworkinghoursbordercolor";
    public const string ScheduleTimeLabelTextColor = "timelabeltextcolor";
    public const string ScheduleTimeLabelFontSize = "timelabelfontsize";
    public const string ScheduleHeaderBackgroundColor = "headerbackgroundcolor";
    public const string ScheduleHeaderTextColor = "headertextcolor";
    /// <summary>
    /// Same string as HeaderFontSize, so this is one entry, not a schedule-only one.
    /// </summary>
    public const string ScheduleHeaderFontSize = "headerfontsize";
    public const string ScheduleViewHeaderBackgroundColor = "viewheaderbackgroundcolor";
    public const string ScheduleViewHeaderDateTextColor = "viewheaderdatetextcolor";
    public const string ScheduleViewHeaderCurrentDateTextColor = "viewheadercurrentdatetextcolor";
    public const string ScheduleViewHeaderDateFontSize = "viewheaderdatefontsize";
    public const string ScheduleViewHeaderDayTextColor = "viewheaderdaytextcolor";
    public const string ScheduleViewHeaderCurrentDayTextColor = "viewheadercurrentdaytextcolor";
    public const string ScheduleViewHeaderDayFontSize = "viewheaderdayfontsize";
    public const string ScheduleViewHeaderHeight = "viewheaderheight";
    public const string ScheduleSelectionBackgroundColor = "selectionbackgroundcolor";
    public const string ScheduleSelectionTextColor = "selectiontextcolor";
    public const string ScheduleMonthCellBackgroundColor = "monthcellbackgroundcolor";
    public const string ScheduleMonthCellTextColor = "monthcelltextcolor";
    public const string ScheduleMonthCellFontSize = "monthcellfontsize";
    public const string ScheduleMonthCellTodayMarkerColor = "monthcelltodaymarkercolor";
    public const string ScheduleAgendaViewBackgroundColor = "agendaviewbackgroundcolor";
    public const string ScheduleAgendaViewTitleTextColor = "agendaviewtitletextcolor";
    public const string ScheduleAgendaViewTitleFontSize = "agendaviewtitlefontsize";
    public const string ScheduleAgendaViewTimeTextColor = "agendaviewtimetextcolor";
    public const string ScheduleAgendaViewTimeFontSize = "agendaviewtimefontsize";
    public const string ScheduleAgendaViewDateTextColor = "agendaviewdatetextcolor";
    public const string ScheduleAgendaViewDateFontSize = "agendaviewdatefontsize";
    public const string ScheduleAppointmentTextColor = "appointmenttextcolor";
    public const string ScheduleAppointmentBorderColor = "appointmentbordercolor";
    public const string ScheduleAppointmentSelectionTextColor = "appointmentselectiontextcolor";
    public const string ScheduleAppointmentSelectionBorderColor = "appointmentselectionbordercolor";
    public const string ScheduleAppointmentFontSize = "appointmentfontsize";

    /// <summary>
    /// Chart keys. ChartElementConfig turns each into a typed property; for example, charttype goes
    /// through ToEnum&lt;ChartSeriesType&gt; and seriescolor through ToColor.
    /// </summary>
    public const string ChartType = "charttype";
    public const string ChartName = "chartname";
    public const string ChartSeriesTypes = "chartseriestypes";
    public const string ChartShowDataMarker = "showdatamarker";
    public const string ChartShowLegend = "showlegend";
    public const string ChartDoesNotContainCategoryLabels = "doesnotcontaincategorylabels";
    public const string ChartXAxisCaption = "xaxiscaption";
    public const string ChartYAxisCaption = "yaxiscaption";
    public const string ChartHorizontalAxisLabelRotation = "horizontalaxislabelrotation";
    public const string ChartVerticalAxisLabelRotation = "verticalaxislabelrotation";
    public const string ChartPrimaryAxisType = "primaryaxistype";
    public const string ChartSeriesColor = "seriescolor";
    public const string ChartSeries2Color = "series2color";
    public const string ChartSeries3Color = "series3color";
    public const string ChartSeries4Color = "series4color";
    public const string ChartSeriesCaptions = "seriescaptions";
    public const string ChartColorPalette = "colorpalette";
    public const string ChartSelectionColor = "selectioncolor";
    /// <summary>
    /// ChartElementConfig still exposes this key as SelectedCategoryCell beside SelectedKeyCell.
    /// The two are separate entries, and neither falls back to the other.
    /// </summary>
    [Obsolete("Use ChartSelectedKeyCell")]
    public const string ChartSelectedCategoryCell = "selectedcategorycell";
    public const string ChartSelectedKeyCell = "selectedkeycell";
    public const string ChartSelectedValueCell = "selectedvaluecell";
    public const string ChartEnableZooming = "enablezooming";
    public const string ChartShowLabelForUndefinedValues = "showlabelforundefinedvalues";
        
    public const string LegendTextColor = "legendtextcolor";

    public const string MapDistanceMax = "distancemax";

    /// <summary>
    /// Stored as sheetname, without the Xls prefix.
    /// </summary>
    public const string XlsSheetName = "sheetname";
    public const string AllowPushToServer = "allowpushtoserver";
    public const string AllowPushToSheet = "allowpushtosheet";
    public const string AllowUploadCalculations = "allowuploadcalculations";
    public const string AllowStoreCalculations = "allowstorecalculations";
    public const string PrintSheet = "printsheet";
    public const string PrintSheetCell = "printsheetcell";
    public const string PrintFileName = "printfilename";
    public const string PrintFileNameCell = "printfilenamecell";
    public const string TargetAppId = "targetappid";

    public const string SdkServiceUrl = "sdkserviceurl";
    public const string SdkServiceToken = "sdkservicetoken";
    public const string SdkIdColumn = "sdkidcolumn";
    
    /// <summary>
    /// Backing store keyed case-insensitively, so Foo and foo name one setting. The indexer removes
    /// any entry whose raw value is empty, so such entries are never kept here.
    /// </summary>
    private readonly Dictionary<string, DefinitionValue> _data = new Dictionary<string, DefinitionValue>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Passing null loads nothing, leaving an empty set whose ToString joins no entries.
    /// </summary>
    public Definitions() : this(null)
    {
    }

    public Definitions(string rawData)
    {
        // Parsing happens at construction; segments without '=' are skipped rather than rejected.
        LoadFromRawData(rawData);
    }

    public void LoadFromRawData(string rawData)
    {
        // Clearing first makes a reload replace everything, so a null input empties the set
        // instead of keeping the previous data.
        _data.Clear();
        if (rawData == null)
        {
            return;
        }
        
        // LoadFromRawData does not trim, so text around ';' or '=' is passed on as part of the
        // name or raw value.
        var parts = rawData.Split(';');
        foreach (var part in parts)
        {
            // Splitting at the first '=' only, with a count of 2, lets a value contain '=';
            // "url=a=b" gives name url and raw value a=b. A segment with no '=' yields one part
            // and is skipped, which also drops the empty segment after a trailing ';'.
            var subParts = part.Split(new[] { '=' }, 2);
            if (subParts.Length == 2)
            {
                var name = subParts[0];
                var rawValue = subParts[1];

                // Going through the indexer applies its rules. For example, "a=1;A=2" keeps a
                // single entry holding the value parsed from 2.
                this[name] = DefinitionValue.FromRawValue(rawValue);
            }
        }
    }

    /// <summary>
    /// RawData is just ToString, so it reflects the current entries, after merges and removals,
    /// rather than the string originally loaded.
    /// </summary>
    public string RawData => ToString();

    public DefinitionValue this[string name]
    {
        get
        {
            // Missing or null names return DefinitionValue.Empty, which lets callers such as
            // ChartElementConfig chain ToColor or ToEnum directly on the result.
            return name != null && _data.TryGetValue(name, out var value) ? value : DefinitionValue.Empty;
        }
        set
        {
            // The incoming value is rebuilt with the indexer's name, and the checks and dictionary
            // key below use the rebuilt value's RawName, which ToString later writes.
            value = new DefinitionValue(value.RawValue, name);
            var propertyName = value.RawName;
            var propertyValue = value.RawValue;
            
            // A null or empty name is ignored rather than stored under an empty key.
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }
            
            // Assigning a value whose RawValue is null or empty deletes the setting; removing a
            // name that is not present does nothing.
            if (string.IsNullOrEmpty(propertyValue))
            {
                _data.Remove(propertyName);
            }
            else
            {
                // Setting an existing name in a different case replaces the value, while the
                // dictionary keeps its first key; ToString still prints the new RawName.
                _data[propertyName] = value;
            }
        }
    }

    [Obsolete("Remove?")]
    public bool IsEmpty => _data.Count == 0;


    public override string ToString()
    {
        // Entries are written as RawName=RawValue, joined by ';', in the dictionary's enumeration
        // order.
        return string.Join(";", _data.Values.Select(x => x.RawName + "=" + x.RawValue));
    }

    /// <summary>
    /// Further key names grouped by area. They index the same dictionary as the outer constants, so
    /// a nested key with an outer key's string shares that entry.
    /// </summary>
    public static class AppDefinitions
    {
        public const string EnableFullscreen = "enablefullscreen";
        public const string ContentType = "contenttype";
        public const string Author = "author";
        public const string Categories = "categories";
        public const string DisableAutoUpdateCheck = "disableautoupdatecheck";
        public const string DisableAutoAddToHomescreen = "disableautoaddtohomescreen";
        public const string ForceUpdates = "forceupdates";
        public const string AllowComments = "allowcomments";
        public const string ClearValuesAfterUpload = "clearvaluesafterupload";
        public const string UploadLocation = "uploadlocation";
        public const string PaddingHorz = "paddinghorz";
        public const string PaddingVert = "paddingvert";
        public const string Spacing = "spacing";
        public const string DisablePageSelection = "disablepageselection";
        public const string PageTabsFillMode = "pagetabsfillmode";
        public const string PageTabsHeight = "pagetabsheight";
        public const string PageTabsSelectionColor = "pagetabsselectioncolor";
        public const string PageButtonColor = "pagebuttoncolor";
        public const string AutoRecalc = "autorecalc";
        public const string UserEmailCell = "useremailcell";
        public const string ParamCell = "paramcell";
        public const string StartPageCell = "startpagecell";
        public const string ManualRecalc = "manualrecalc";
        public const string UseNewLayoutCalculation = "usenewlayoutcalculation";
        public const string DisableServerRecalc = "disableserverrecalc";
        public const string AsyncLists = "asynclists";
        public const string DatabaseLists = "databaselists";
        /// <summary>
        /// These keys contain an underscore, which LoadFromRawData treats as an ordinary name
        /// character.
        /// </summary>
        public const string DatabaseListsDisableImport = "databaselists_disableimport";
        public const string DatabaseListsUserFilter = "databaselists_userfilter";
        public const string DatabaseListsEmailFilterColumns = "databaselists_emailfiltercolumns";
        public const string DatabaseListsAdminFilterBypass = "databaselists_adminfilterbypass";
        public const string AdminCanSeePrivateCalculations = "admincanseeprivatecalculations";
        public const string ShowSurveyHistory = "showsurveyhistory";
        public const string ListDataNotifications = "listdatanotifications";
        public const string ProtocolPushNotifications = "protocolpushnotifications";
        public const string SplashScreenImage = "splashscreenimage";
        public const string BotDisableWebclientLink = "botdisablewebclientlink";
    }

    /// <summary>
    /// Card keys carry a card prefix in the stored string, except captionopacity. The _v2 keys are
    /// separate entries from their unsuffixed forms.
    /// </summary>
    public static class CardDefinitions
    {
        public const string BackgroundColor = "cardbackgroundcolor";
        public const string BackgroundColorV2 = "cardbackgroundcolor_v2";
        public const string BackgroundImage = "cardbackgroundimage";
        public const string CaptionBackgroundColor = "cardcaptionbackgroundcolor";
        public const string CaptionBackgroundColorV2 = "cardcaptionbackgroundcolor_v2";
        public const string CardTextColor = "cardtextcolor";
        public const string CardTextColorSecondary = "cardtextcolorsecondary";
        public const string CardMenuButtonBackgroundColor = "cardmenubuttonbackgroundcolor";
        public const string CardMenuButtonTextColor = "cardmenubuttontextcolor";
        public const string CaptionOpacity = "captionopacity";
        public const string Height = "cardheight";
        public const string CardImage = "cardimage";
    }

    /// <summary>
    /// TopAreaImage and Padding here repeat outer strings and so address the outer entries.
    /// </summary>
    public static class HubDefinitions
    {
        public const string TopAreaImage = "topareaimage";
        public const string SectionHeaderTextColor = "sectionheadertextcolor";
        public const string SectionHeaderBackgroundColor = "sectionheaderbackgroundcolor";
        public const string HeaderColorSecondary = "headercolorsecondary";
        public const string HeaderCaptionColorSecondary = "headercaptioncolorsecondary";
        public const string DescriptionTextColor = "descriptiontextcolor";
        public const string Padding = "padding";
    }

    /// <summary>
    /// Unlike the hub keys, none of these strings repeats an outer key, so each is its own entry.
    /// </summary>
    public static class ImageUpload
    {
        public const string ButtonColor = "buttoncolor";
        public const string PlaceholderBackgroundColor = "placeholderbackgroundcolor";
        public const string PlaceholderForegroundColor = "placeholderforegroundcolor";
        public const string DisableTakePhoto = "disabletakephoto";
        public const string DisablePickPhoto = "disablepickphoto";
    }
}
}
