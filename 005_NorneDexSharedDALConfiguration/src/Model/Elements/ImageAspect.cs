namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    /// <summary>
    /// How an image is scaled into its area.
    /// </summary>
    public enum ImageAspect
    {
        AspectFit,
        AspectFill,
        Fill
    }
}
