/*
 * Code-behind for a comment page. On iOS the constructor wraps the XAML content in a ScrollView,
 * the editor's focus handlers scroll it, and the editor's height tracks a quarter of the page
 * height.
 */
using System;
using NorneDex.Native.Application;
using cyrolin.Core.MarkupExtensions;
using Xamarin.Forms;

namespace cyrolin.Core.Views.FunctionPages
{
    public partial class SubmitCommentFunctionPage
    {
        private readonly ScrollView _scrollView;

        public SubmitCommentFunctionPage()
        {
            InitializeComponent();

            // Only iOS gets the wrapper; elsewhere _scrollView stays null, so both focus handlers
            // do nothing.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var scrollView = new ScrollView { Content = Content };
                _scrollView = scrollView;
                Content = scrollView;
            }
        }

        private void TitleBar_ButtonClicked(object sender, EventArgs e)
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }

        private async void OnEditorFocused(object sender, FocusEventArgs e)
        {
            // On pages under 600 units tall, scrolling by the title bar's height moves the editor
            // up; unfocusing scrolls back to the top.
            if (_scrollView != null && CommentPage.Height < 600)
                await _scrollView.ScrollToAsync(0, titleBar.Height, false);
        }

        private async void OnEditorUnfocused(object sender, FocusEventArgs e)
        {
            if (_scrollView != null)
                await _scrollView?.ScrollToAsync(0, 0, false);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Non-positive heights are skipped so the editor never gets a zero or negative
            // request; for example, a page height of 800 gives 200.
            if (height > 0)
            {
                commentEditor.HeightRequest = height * 0.25;
            }
        }
    }
}
