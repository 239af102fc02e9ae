namespace cyrolin.Core.Effects
{
    /// <summary>
    /// The return key an entry's keyboard shows (see <see cref="EntryEffects.ReturnKeyTypeProperty"/>).
    /// </summary>
    public enum ReturnKeyType
    {
        Next,
        Done,
        Search
    }
}
