/*
 * Defaults for a text-editor element that inherit the editor element defaults and change only how
 * values are aligned.
 */
using NorneDex.Native.Application.Constants;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor
{
    public class ElementDefaults : Editor.ElementDefaults
    {
        /// <summary>
        /// Values start-aligned horizontally, replacing the base class's setting.
        /// </summary>
        public override ElementAlignment ValueHorizontalAlignment => ElementAlignment.Start;

        public ElementDefaults(CaptionDefaults caption, MetricDefaults metric) : base(caption, metric)
        {
        }

    }
}
