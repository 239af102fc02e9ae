namespace NorneDex.Native.Application.Configuration.ConfigDefaults.DefaultEditor
{
    /// <summary>
    /// The default (text) editor takes the editor defaults unchanged.
    /// </summary>
    public class ElementDefaults : Editor.ElementDefaults
    {
        public ElementDefaults(CaptionDefaults caption, MetricDefaults metric) : base(caption, metric)
        {
        }
    }
}
