namespace cyrolin.Core.Views.Base
{
    /// <summary>
    /// A view told when it becomes the shown page of a navigation container or container page, and
    /// when it stops being it.
    /// </summary>
    public interface IViewLifecycle
    {
        void OnAppearingCustom();

        void OnDisappearingCustom();
    }
}
