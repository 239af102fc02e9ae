namespace NorneDex.Native.Domain.MessageDialog
{
    /// <summary>
    /// The button with which the user closed a message dialog.
    /// </summary>
    public enum MessageDialogResult
    {
        None,
        Button1,
        Button2,
        Button3,
    }
}
