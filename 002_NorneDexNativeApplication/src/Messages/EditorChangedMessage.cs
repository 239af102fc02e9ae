using System;
using NorneDex.Native.Application.ViewModels.Editors;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Sent when an editor's value was changed by its step buttons.
    /// </summary>
    public class EditorChangedMessage
    {
        public IEditor Editor { get; }

        public EditorChangedMessage(IEditor editor)
        {
            Editor = editor ?? throw new ArgumentNullException(nameof(editor));
        }
    }
}
