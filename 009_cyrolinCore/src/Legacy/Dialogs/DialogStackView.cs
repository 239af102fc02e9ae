/*
 * Builds a dialog panel that sits at the right of an absolute layout. The panel is a white,
 * rounded, clipped container at most 800 wide, holding a three-row grid: a title bar in the top
 * row and a scrollable stack in the middle row. Both the title-bar button and a rightward swipe
 * close the dialog through CloseCallback. Status-bar safe-area insets are reapplied on every size
 * change to the container, the scroll view and a title-bar resource.
 */
namespace cyrolin.Core.Legacy.Dialogs
{
    using System;
    using System.Threading.Tasks;
    using NorneDex.Native.Application.Command;
    using NorneDex.Native.Domain;
    using NorneDex.Native.Domain.Activity;
    using NorneDex.Shared.DAL.Configuration;
    using cyrolin.Core.Controls;
    using cyrolin.Core.Effects;
    using Xamarin.Forms;
    using StackLayout = Xamarin.Forms.StackLayout;

    /// <summary>
    /// A <see cref="MR.Gestures.AbsoluteLayout"/> that acts as a container for a <see cref="TitleBar"/> and a <see cref="StackLayout"/> for the dialog.
    /// </summary>
    public class DialogStackView : MR.Gestures.AbsoluteLayout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DialogStackView"/> class.
        /// </summary>
        public DialogStackView()
        {
            this.Padding = 0;
            this.BackgroundColor = Color.Transparent;
            // The -10 right margin extends the inner container 10 units past its parent's right
            // edge, and the matching right padding keeps the grid's content inside the visible
            // area.
            var dialogMarginContainer = new ContentView
            {
                Content = new MaxSizeContainer
                {
                    Margin = new Thickness(10, 20, -10, 10),
                    Padding = new Thickness(0, 0, 10, 0),
                    MaxWidth = 800,
                    WidthRequest = 800,
                    HorizontalOptions = LayoutOptions.End,
                    BackgroundColor = Color.White,
                    IsClippedToBounds = true,
                    Content = new Grid
                    {
                        RowSpacing = 0,
                        RowDefinitions =
                            {
                                new RowDefinition { Height = GridLength.Auto },
                                new RowDefinition(),
                                new RowDefinition { Height = GridLength.Auto },
                            },
                    },
                },
            };
            // The corner radius goes on the inner MaxSizeContainer, which clips to its bounds, not
            // on the outer ContentView.
            ViewEffects.SetCornerRadius(dialogMarginContainer.Content, 8);
            // This cast depends on the nesting built in the initializer above; changing that
            // nesting makes it throw at runtime.
            var dialogGrid = (Grid)((MaxSizeContainer)dialogMarginContainer.Content).Content;

            // The title bar's own SafeAreaTopMargin of zero takes precedence over any inherited
            // value with that key, for the title bar and its children.
            this.TitleBar = new TitleBar
            {
                ForegroundColor = Color.Black,
                BackgroundColor = Color.FromHex("#F6F6F6"),
                ButtonIcon = "\uF104",
                ButtonIsVisible = true,
                ButtonCommand = new AsyncCommand(this.CloseDialogAsync),
                Resources = new ResourceDictionary
                {
                    ["SafeAreaTopMargin"] = new Thickness(0d),
                },
            };
            dialogGrid.Children.Add(this.TitleBar, 0, 0);

            this.ContentLayout = new StackLayout { Spacing = 2 };

            var scrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = this.ContentLayout,
            };
            dialogGrid.Children.Add(scrollView, 0, 1);

            // The container's margin follows SafeAreaTopMargin from the dialog's resource chain,
            // not from the title bar's local zero override.
            dialogMarginContainer.SetDynamicResource(MarginProperty, "SafeAreaTopMargin");
            // With SizeProportional, the width and height of 1 mean the container fills the whole
            // layout, while its position 0,0 stays absolute.
            this.Children.Add(dialogMarginContainer, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.SizeProportional);

            // The right inset goes to the scroll view and the title-bar resource rather than the
            // container, so the container still reaches the right edge.
            this.SizeChanged += async (s, e) =>
            {
                await Task.Yield();

                ElementThickness safeAreaMargin = ServiceLocatorCore.StatusBarService.SafeAreaMargin;
                this.TitleBar.Resources["SafeAreaHorizontalMargin"] = new Thickness(0, 0, safeAreaMargin.Right, 0);
                dialogMarginContainer.Margin = new Thickness(safeAreaMargin.Left, safeAreaMargin.Top, 0, safeAreaMargin.Bottom);
                scrollView.Margin = new Thickness(0, 0, safeAreaMargin.Right, 0);
            };

            this.Swiped += (s, e) =>
            {
                // Swipes in any other direction are ignored.
                if (e.Direction == MR.Gestures.Direction.Right)
                {
                    this.CloseCallback?.Invoke();
                }
            };
        }

        /// <summary>
        /// Gets or sets an action to invoke when the dialog is closed.
        /// </summary>
        public Action? CloseCallback { get; set; }

        /// <summary>
        /// Gets the TitleBar of the dialog.
        /// </summary>
        public TitleBar TitleBar { get; }

        /// <summary>
        /// Gets the ContentLayout of the dialog which contents will be scrollable.
        /// </summary>
        public StackLayout ContentLayout { get; }

        /// <summary>
        /// AsyncCommand needs a Task-returning delegate, so the close runs synchronously and an
        /// already-completed task is returned.
        /// </summary>
        private Task CloseDialogAsync()
        {
            this.CloseCallback?.Invoke();
            return Task.CompletedTask;
        }
    }
}
