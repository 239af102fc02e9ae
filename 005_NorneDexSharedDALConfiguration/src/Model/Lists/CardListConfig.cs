/*
 * Exposes card-list display settings on top of the shared list settings, each property reading one
 * key from Definitions on every access and converting it to a color, enum, thickness or number. It
 * also adds its category column to the column indexes the base class gathers.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
	public class CardListConfig : ListConfig
	{
		public ElementColor? CardListCardColor => Definitions["cardcolor"].ToColor();

		public CardListTemplate? CardListCardTemplate => Definitions["cardtemplate"].ToEnum<CardListTemplate>();

		public ElementThickness? CardListCardPadding => Definitions["cardpadding"].ToThickness();

		public int? CardListCategoryColumn => Definitions["categorycolumn"].ToInt();

		public double? CardListCategoryWidth => Definitions["categorywidth"].ToDouble();

		public ElementColor? CardListTitleTextColor => Definitions["titletextcolor"].ToColor();

		public ElementColor? CardListInfoTextColor => Definitions["infotextcolor"].ToColor();

		public ElementColor[] CardListCategoryColorPalette
		{
			get
			{
				var definition = Definitions["categorycolorpalette"];
				// Each entry goes through ToColor().Value, so an entry that yields no color throws
				// instead of being skipped; a null list passes through as a null array.
				return definition.ToList(x => x.ToColor().Value)?.ToArray();
			}
		}

		public double? CardListImageWidth => Definitions["imagewidth"].ToDouble();

		public double? CardListImageHeight => Definitions["imageheight"].ToDouble();

		public ImageAspect? CardListImageFillMode => Definitions["imagefillmode"].ToEnum<ImageAspect>();

		public CardListConfig(AppExcelContentItem xml)
			: base(xml)
		{ }

		protected override void AddAdditionalColumns(List<int?> columns)
		{
			base.AddAdditionalColumns(columns);
			columns.Add(CardListCategoryColumn);
		}
	}
}
