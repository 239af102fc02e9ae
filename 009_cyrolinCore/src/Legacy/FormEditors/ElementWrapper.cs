/*
 * Hosts one element's control as its content and makes the view model that control's binding
 * context. The wrapper's own visibility is bound to the control's, and PlayAnimation can grow the
 * wrapper into view.
 */
using System;
using cyrolin.Core.Legacy.Basic;
using Xamarin.Forms;
using NorneDex.Native.Application.ViewModels.Elements;

namespace cyrolin.Core.Legacy.FormEditors
{
    public class ElementWrapper : ContentView, IFormElementView
    {
        public IElement ViewModel { get; }
        
        public ElementWrapper(IElement viewModel, View view)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));

            ViewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            view.BindingContext = viewModel;
            
            Content = view;
            
            // The binding source is the inner view, so the wrapper shows or hides whenever the
            // control's IsVisible changes.
            this.SetBinding(
                IsVisibleProperty,
                new Binding("IsVisible", source: view)
            );
        }

        /// <summary>
        /// A playTime of 0 skips the animation. Otherwise the wrapper is shrunk to scale 0 and
        /// grown back to 1 over playTime milliseconds; for example, 300 grows it from invisible to
        /// full size in 300 ms.
        /// </summary>
        public async void PlayAnimation(int playTime)
        {
            if (playTime == 0) return;

            Scale = 0;
            
            await this.ScaleTo(1, (uint)playTime, Easing.SinIn);
        }
    }
}
