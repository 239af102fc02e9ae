/*
 * Maps the content-type text from app configuration to an ExcelContentType by exact match and
 * never throws, so callers must be ready to handle Unknown.
 */
namespace NorneDex.Native.Domain.Xls
{
    public static class ExcelContentTypeFactory
    {
        public static ExcelContentType FromString(string contentItemType)
        {
            // The switch compares strings ordinally and case-sensitively, so "integer" maps to
            // IntegerItem but "Integer" or " integer" does not. A null string matches no case and
            // falls through to default.
            switch (contentItemType)
            {
                case "integer": return ExcelContentType.IntegerItem;
                case "percent": return ExcelContentType.PercentItem;
                case "double": return ExcelContentType.DoubleItem;
                case "currency": return ExcelContentType.CurrencyItem;
                case "date": return ExcelContentType.DateItem;
                case "time": return ExcelContentType.TimeItem;
                case "datetime": return ExcelContentType.DateTimeItem;
                case "result": return ExcelContentType.ResultItem;
                case "list": return ExcelContentType.ListItem;
                case "cardlist": return ExcelContentType.CardListItem;
                case "map": return ExcelContentType.MapItem;
                case "chart": return ExcelContentType.ChartItem;
                case "schedule": return ExcelContentType.ScheduleItem;
                case "html": return ExcelContentType.HtmlItem;
                case "spacer": return ExcelContentType.SpacerItem;
                case "image": return ExcelContentType.ImageItem;
                case "imageupload": return ExcelContentType.ImageUploadItem;
                case "string": return ExcelContentType.StringItem;
                case "toggle": return ExcelContentType.ToggleItem;
                case "checkbox": return ExcelContentType.CheckBoxItem;
                case "header": return ExcelContentType.HeaderItem;
                // grouplayout maps to GroupLayout, the only result here without the Item suffix.
                case "grouplayout": return ExcelContentType.GroupLayout;
                case "action": return ExcelContentType.ActionItem;
                case "slider": return ExcelContentType.SliderItem;
                case "signature": return ExcelContentType.SignatureItem;
                case "simplelist": return ExcelContentType.SimpleListItem;
                // Any unrecognised text, including null and empty, returns Unknown instead of
                // throwing. A new content type in configuration therefore needs a case here, or it
                // is quietly treated as unknown.
                default: return ExcelContentType.Unknown;
            }
        }
    }
}
