namespace NorneDex.Native.Domain.Xls
{
    /// <summary>
    /// Creates the spreadsheet manager of an app.
    /// </summary>
    public interface IXlsManagerFactory
    {
        IXlsManager Create(bool useManualRecalculation);
    }
}
