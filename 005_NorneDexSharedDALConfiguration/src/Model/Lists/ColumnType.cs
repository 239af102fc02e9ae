namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// What a list column holds, as its type attribute names it; it decides how the column's cells are shown.
    /// </summary>
    public enum ColumnType
    {
        String,
        Percent,
        Email,
        Phone,
        Web,
        Address,
        Image,
        Barcode,
        Attachment,
        Drilldown,
        Location,
        Map,
        Distance
    }
}
