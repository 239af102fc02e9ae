namespace cyrolin.Core.Legacy.Basic
{
    /// <summary>
    /// A view of a form element that plays an intro animation when the page is built.
    /// </summary>
    public interface IFormElementView
    {
        /// <summary>
        /// Plays the animation for the given time in milliseconds; zero skips it.
        /// </summary>
        void PlayAnimation(int playTime);
    }
}
