namespace NorneDex.Shared.DAL.Configuration.Model.Charts
{
    /// <summary>
    /// Kind of values on a chart's primary axis.
    /// </summary>
    public enum ChartAxisType
    {
        Category,
        Numeric,
        DateTime
    }
}
