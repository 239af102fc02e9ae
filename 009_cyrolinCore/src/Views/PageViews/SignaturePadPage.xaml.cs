/*
 * Shows a signature pad that is cleared whenever the page appears. Pressing the sign button
 * renders the drawing as a PNG stream and passes it to the view model's submit command.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Application;
using cyrolin.Core.Views.Base;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignaturePadPage : ContentViewBase
    {
        public SignaturePadPage() : base(true)
        {
            InitializeComponent();
        }

        public override void OnAppearingCustom()
        {
            base.OnAppearingCustom();
            // Clearing here keeps a signature from an earlier visit off the pad.
            SignatureView.Clear();
        }

        private async Task UpdateImageStreamAsync()
        {
            Stream signature = await SignatureView.GetImageStreamAsync(SignaturePad.Forms.SignatureImageFormat.Png, true, true);
            // If the binding context is not this view model, the stream goes nowhere and nothing
            // is submitted.
            if (((BindableObject)this).BindingContext is SignaturePadPageViewModel viewModel)
                viewModel.SubmitCommand.TryExecute(signature);
        }

        private void SignButton_Clicked(object sender, EventArgs e)
        {
            // The event handler returns without awaiting, leaving the task to
            // FireAndForgetSafeAsync.
            UpdateImageStreamAsync().FireAndForgetSafeAsync();
        }
    }
}
