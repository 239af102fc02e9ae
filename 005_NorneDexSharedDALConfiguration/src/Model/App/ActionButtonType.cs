namespace NorneDex.Shared.DAL.Configuration.Model.App
{
    /// <summary>
    /// What the action button of a page does; Automatic picks one from the app's content.
    /// </summary>
    public enum ActionButtonType
    {
        Automatic,
        None,
        ShareApp,
        UploadCalculation,
        AddDatastoreEntry,
        BackToStartup
    }
}
