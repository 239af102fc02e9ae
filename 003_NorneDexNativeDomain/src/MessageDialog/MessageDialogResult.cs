namespace NorneDex.Native.Domain.MessageDialog
{
    /// <summary>
    /// The button with which the user closed a message dialog. The callers' other names stand for the first and the
    /// second button.
    /// </summary>
    public enum MessageDialogResult
    {
        None,
        Button1,
        Button2,
        Button3,
        First = Button1,
        Positive = Button1,
        PrimaryButton = Button1,
        Option1 = Button1,
        Yes = Button1,
        OK = Button1,
        SecondaryButton = Button2,
        Option2 = Button2,
        No = Button2,
        One = Button1,
        OptionOne = Button1,
        Cancel = None,
    }
}
