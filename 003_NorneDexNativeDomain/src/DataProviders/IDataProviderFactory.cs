namespace NorneDex.Native.Domain.DataProviders
{
    /// <summary>
    /// Finds the data provider for a spreadsheet URL.
    /// </summary>
    public interface IDataProviderFactory
    {
        DataProvider GetDataProvider(string url);

        string GetDataProviderKey(IDataProvider dataProvider);
    }
}
