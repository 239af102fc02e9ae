namespace NorneDex.Shared.DAL.Configuration.Model.Charts
{
    /// <summary>
    /// Direction in which a chart's series run.
    /// </summary>
    public enum ChartOrientation
    {
        Horizontal,
        Vertical
    }
}
