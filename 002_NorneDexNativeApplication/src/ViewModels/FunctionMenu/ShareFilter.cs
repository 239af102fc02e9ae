namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Which source the share page lists when there is no search query.
    /// </summary>
    public enum ShareFilter
    {
        Suggestions,
        MyContacts,
        AppContacts
    }
}
