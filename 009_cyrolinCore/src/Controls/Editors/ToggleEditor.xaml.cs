/*
 * Code-behind for a toggle editor view that animates itself whenever a messaged editor change
 * concerns the object it is bound to.
 */
using cyrolin.Core.Animations;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;

namespace cyrolin.Core.Controls.Editors
{
    public partial class ToggleEditor
    {
        public ToggleEditor()
        {
            this.InitializeComponent();

            //subscribe to the EditorChangedMesssage
            ServiceLocatorCore.MessagingManager.Subscribe<EditorChangedMessage>(this,
                async (EditorChangedMessage m) => 
                {
                    //Animate the change in property value
                    if (m.Editor == this.BindingContext)
                    {
                        // The match is checked against BindingContext when each message arrives,
                        // so other editors' changes are ignored.
                        await ViewAnimation.EditorChanged.AnimateAsync(this);
                    }
                });
        }
    }
}
