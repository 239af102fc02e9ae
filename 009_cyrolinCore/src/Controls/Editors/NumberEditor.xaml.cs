/*
 * Shows a number editor that plays the editor-changed animation on itself whenever a message
 * reports a change to the editor it is bound to.
 */
using System;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using cyrolin.Core.Animations;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Effects;
using cyrolin.Core.Extensions;
using cyrolin.Core.Util;

namespace cyrolin.Core.Controls.Editors
{
    public partial class NumberEditor : ElementShadowContainer
    {
        public NumberEditor()
        {
            InitializeComponent();

            ServiceLocatorCore.MessagingManager.Subscribe<EditorChangedMessage>(this, async m =>
            {
                // Every subscribed view receives each message, so only the view whose binding
                // context is the message's editor animates.
                if (m.Editor == this.BindingContext)
                {
                    await ViewAnimation.EditorChanged.AnimateAsync(this);
                }
            });

        }
    }
}
