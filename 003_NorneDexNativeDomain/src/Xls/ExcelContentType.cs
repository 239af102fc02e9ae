/*
 * Each value names one kind of page element, from plain values such as StringItem and DateItem to
 * lists, charts, maps and layouts; Unknown comes first, so it is the value 0 that an unset field
 * holds.
 */
namespace NorneDex.Native.Domain.Xls
{
    /// <summary>
    /// The kinds of elements a page's content holds.
    /// </summary>
    public enum ExcelContentType
    {
        Unknown,
        ActionItem,
        CardListItem,
        ChartItem,
        CheckBoxItem,
        CurrencyItem,
        DateItem,
        DateTimeItem,
        DoubleItem,
        GroupLayout,
        HeaderItem,
        HtmlItem,
        ImageItem,
        ImageUploadItem,
        IntegerItem,
        ListItem,
        MapItem,
        PercentItem,
        ResultItem,
        ScheduleItem,
        SignatureItem,
        SimpleListItem,
        SliderItem,
        SpacerItem,
        StringItem,
        TimeItem,
        ToggleItem,
        WorkOrders,
    }
}
