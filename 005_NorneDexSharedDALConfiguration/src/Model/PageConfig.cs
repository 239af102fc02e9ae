/*
 * Wraps a stored page and exposes its page-level settings by reading and writing the page's
 * Definitions, with the sheet name also consulting the content-level definitions. The constructor
 * builds an ElementConfig for each stored content item through ElementConfigFactory, setting aside
 * items that fail. Assigning Elements writes the new elements' stored items back into the page
 * content, followed by the set-aside items, so the stored content stays in step with the element
 * list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.App;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model
{
	public class PageConfig
	{
		private IReadOnlyList<ElementConfig> _elements;

		/// <summary>
		/// Items ElementConfigFactory could not build; kept so every assignment to Elements writes
		/// them back after the built elements.
		/// </summary>
		private readonly List<AppExcelContentItem> _unbuiltItems = new List<AppExcelContentItem>();

		public AppPage Xml { get; }

		public Definitions Definitions { get; }

		public Definitions ExcelContentDefinitions { get; }

		public IReadOnlyList<ElementConfig> Elements
		{
			get => _elements;
			set
			{
				_elements = value ?? new List<ElementConfig>();
				// Example: elements A and B with one unbuilt item U give stored items A, B, U in
				// that order.
				Xml.ExcelContent.Items = value?.Select(x => x.Xml).Concat(_unbuiltItems).ToArray();
			}
		}

		public string Id
		{
			get => Xml.Id;
			set => Xml.Id = value;
		}

		public string Caption
		{
			get => Xml.Caption;
			set => Xml.Caption = value;
		}

		public string SheetName
		{
			// Reads prefer the content-level sheet name and fall back to the page one; writes go
			// only to the page definitions, so a content-level value keeps winning on read.
			get => ExcelContentDefinitions["sheetname"].ToString() ?? Definitions["sheetname"].ToString();
			set => Definitions["sheetname"] = value;
		}

		public ElementColor? HeaderColor => Definitions["headercolor"].ToColor();

		public ElementColor? HeaderCaptionColor => Definitions["headercaptioncolor"].ToColor();

		public double? HeaderOpacity => Definitions["headeropacity"].ToDouble();

		/// <summary>
		/// Stored opacity runs on a scale ten times the normalized one: 7 gives 0.7, and a null
		/// stays null.
		/// </summary>
		public double? HeaderOpacityNormalized => HeaderOpacity / 10d;

		public bool? HeaderFade => Definitions["headerfade"].ToBool();

		public ElementColor? BackgroundColor => Definitions["backgroundcolor"].ToColor();

		public string BackgroundImage => Definitions["backgroundimage"].ToString();

		public double? BackgroundOpacity => Definitions["backgroundopacity"].ToDouble();

		public double? BackgroundOpacityNormalized => BackgroundOpacity / 10d;

		public string TopAreaImage
		{
			get => Definitions["topareaimage"].ToString();
			set => Definitions["topareaimage"] = value;
		}

		public ElementLength? TopAreaHeight => Definitions["topareaheight"].ToLength();

		public ImageAspect? TopAreaImageMode => Definitions["topareaimagemode"].ToEnum<ImageAspect>();

		public ElementColor? TopAreaBackgroundColor => Definitions["topareabackgroundcolor"].ToColor();

		public ElementAlignment? TopAreaImageHorzAlign => Definitions["topareaimagehorzalign"].ToEnum<HorizontalAlignment>().ToElementAlignment();

		[Obsolete("Replaced by ActionButtonType")]
		public bool DisableActionButton => Definitions["disableactionbutton"].ToBool() == true;

		public ActionButtonType? ActionButtonType => Definitions["actionbuttontype"].ToEnum<ActionButtonType>();

		public ElementColor? ActionButtonColor => Definitions["actionbuttoncolor"].ToColor();

		public ElementColor? FunctionButtonColor => Definitions["functionbuttoncolor"].ToColor();

		public double? Spacing => Definitions["spacing"].ToDouble();

		public ElementThickness? MainPadding => Definitions["mainpadding"].ToThickness();

		public ElementColor? MainColor => Definitions["maincolor"].ToColor();

		public ElementColor? SummaryBackgroundColor
		{
			get => Definitions["summarybackgroundcolor"].ToColor();
			set => Definitions["summarybackgroundcolor"] = value;
		}

		public double? SummaryWidth
		{
			get => Definitions["summarywidth"].ToDouble();
			set => Definitions["summarywidth"] = value;
		}

		public double? SummaryOpacity
		{
			get => Definitions["summaryopacity"].ToDouble();
			set => Definitions["summaryopacity"] = value;
		}

		public double? SummaryOpacityNormalized
		{
			get => SummaryOpacity / 10d;
			// Inverse of the getter: setting 0.5 stores 5 in the summaryopacity definition.
			set => SummaryOpacity = value * 10d;
		}

		public string PrintSheet
		{
			get => Definitions["printsheet"].ToString();
			set => Definitions["printsheet"] = value;
		}

		public string PrintSheetCell
		{
			get => Definitions["printsheetcell"].ToString();
			set => Definitions["printsheetcell"] = value;
		}

		public string PrintFileName
		{
			get => Definitions["printfilename"].ToString();
			set => Definitions["printfilename"] = value;
		}

		public string PrintFileNameCell
		{
			get => Definitions["printfilenamecell"].ToString();
			set => Definitions["printfilenamecell"] = value;
		}

		public bool? DisableTopAreaAutoCollapse => Definitions["disabletopareaautocollapse"].ToBool();

		public PageConfig(AppPage xml)
		{
			Xml = xml ?? throw new ArgumentNullException(nameof(xml));
			// Ensures ExcelContent exists before its ContentDefinitions and Items are read below.
			xml.ExcelContent ??= new AppExcelContent();
			Definitions = xml.PageDefinitions;
			ExcelContentDefinitions = xml.ExcelContent.ContentDefinitions;

			var elements = new List<ElementConfig>();
			// A null item array is treated as empty.
			foreach (var item in xml.ExcelContent?.Items ?? new AppExcelContentItem[0])
			{
				// An item the factory cannot build is left out of the element list, so it may
				// hold fewer entries than the stored items; the item is kept in stored content.
				try
				{
					var element = ElementConfigFactory.CreateElement(item);
					elements.Add(element);
				}
				catch (Exception ex)
				{
					// The failure is only written to debug output; construction continues with the
					// next item.
					Debug.WriteLine(ex);
					_unbuiltItems.Add(item);
				}
			}
			// Assigns the field, not the property, so building the page leaves the stored items
			// untouched.
			_elements = elements.AsReadOnly();
		}

		/// <summary>
		/// Starts from a new empty page; the main constructor then creates its content if missing.
		/// </summary>
		public PageConfig()
			: this(new AppPage())
		{ }
	}
}
