namespace cyrolin.Core.ViewModels
{
    /// <summary>
    /// A country on a dashboard map and how strongly it is filled, from 0 to 100. The map joins its shapes to the
    /// items by <see cref="Name"/>, the two-letter country code, and colours them by <see cref="Value"/>.
    /// </summary>
    public class DashboardMapItem
    {
        public string Name { get; }

        public int Value { get; }

        public DashboardMapItem(string countryCode, int fill)
        {
            Name = countryCode;
            Value = fill;
        }
    }
}
