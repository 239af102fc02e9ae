namespace NorneDex.Native.Application.ViewModels.MainMenu
{
    /// <summary>
    /// Empty entry with no caption and no action, so it is always disabled.
    /// </summary>
    public class MainMenuSpacerViewModel : MainMenuItemViewModel
    {
        public MainMenuSpacerViewModel() : base(null, null, null)
        {
        }
    }
}
