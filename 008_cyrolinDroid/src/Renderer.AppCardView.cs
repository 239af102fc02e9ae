/*
 * Draws a Xamarin.Forms AppCardView on Android by inflating a native card layout and copying the
 * element's bindable properties onto its views. When an element is attached, the native view is
 * built once and every property is pushed through the Update methods; after that, a property
 * change refreshes only its matching view. The background image loads asynchronously, and the
 * pending load is kept so Dispose can cancel it. The caption's opacity decides whether the image
 * runs under the caption or stops above it.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;

using FFImageLoading;
using FFImageLoading.Work;

using cyrolin.Core;
using cyrolin.Core.Controls;

using NorneDex.Native.Application;

using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(AppCardView), typeof(cyrolin.Droid.AppCardViewRenderer))]

namespace cyrolin.Droid
{
    internal class AppCardViewRenderer : ViewRenderer<AppCardView, View>
    {
        public AppCardViewRenderer(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Pending background image load started by UpdateBackgroundImage; Dispose cancels it and
        /// clears the reference.
        /// </summary>
        private IScheduledWork? _currentTask;
        private TextView _folderIcon;
        private LinearLayout _captionContainer;
        private ImageView _backgroundImageView;
        private TextView _authorTextView;
        private TextView _nameTextView;
        private Button _contextButton;

        /// <summary>
        /// Cached by UpdateContextMenuCommand; the click handler reads this copy, so a new command
        /// reaches the button only through that update.
        /// </summary>
        ICommand? _contextMenuCommand = null;

        protected override View CreateNativeControl()
        {
            var layoutInflater = (LayoutInflater)Context!.GetSystemService(Context.LayoutInflaterService);

            View cardView = layoutInflater.Inflate(Resource.Layout.AppCardView, null);

            _folderIcon = cardView.FindViewById<TextView>(Resource.Id.ImgHubIcon);
            _captionContainer = cardView.FindViewById<LinearLayout>(Resource.Id.ContainerBackground);
            _backgroundImageView = cardView.FindViewById<ImageView>(Resource.Id.ImgCardBackground);
            _authorTextView = cardView.FindViewById<TextView>(Resource.Id.LblAuthor);
            _nameTextView = cardView.FindViewById<TextView>(Resource.Id.LblName);
            _contextButton = cardView.FindViewById<Button>(Resource.Id.BtnContextMenu);

            // One asset font supplies both the folder icon glyph text and the menu button glyph
            // set below.
            Typeface? wanderbarTypeface = Typeface.CreateFromAsset(Context.Assets, "fonts/cyrolin.ttf");

            _folderIcon.SetTypeface(wanderbarTypeface, TypefaceStyle.Normal);
            _contextButton.SetTypeface(wanderbarTypeface, TypefaceStyle.Normal);
            _contextButton.Text = "\uE605";

            // Hidden until UpdateContextMenuVisibility applies IsMenuVisible; the click handler is
            // attached once per native view, not once per element.
            _contextButton.Visibility = ViewStates.Gone;
            _contextButton.Click += ContextButtonClick;

            return cardView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AppCardView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // The native view is built once; a later element reuses it, and UpdateAll then
                // overwrites every view from that element.
                if (Control == null)
                {
                    SetNativeControl(CreateNativeControl());
                }

                UpdateAll();
            }
        }

        private Boolean _isDisposed;

        protected override void Dispose(Boolean disposing)
        {
            // Repeated Dispose calls return here; otherwise the pending image load is cancelled
            // before the base class disposes the view.
            if (_isDisposed)
            {
                return;
            }

            _currentTask?.Cancel();
            _currentTask = null;

            _isDisposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters for the image view: UpdateCardBackgroundColor runs after
        /// UpdateBackgroundImage, so the card color replaces the transparent or placeholder
        /// background that UpdateBackgroundImage just set.
        /// </summary>
        private void UpdateAll()
        {
            UpdateName();
            UpdateAuthor();
            UpdateHubIcon();
            UpdateBackgroundImage();
            UpdateCardBackgroundColor();
            UpdateContextMenuCommand();
            UpdateContextMenuVisibility();
            UpdateCaptionBackgroundColor();
            UpdateCardTextColor();
            UpdateCardTextColorSecondary();
            UpdateCardMenuButtonBackgroundColor();
            UpdateCardMenuButtonTextColor();
        }

        protected override void OnElementPropertyChanged(Object? sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Changes to properties not matched here, such as ColorPlaceholder and
            // BackgroundImagePlaceholder, have no effect until UpdateBackgroundImage or UpdateAll
            // runs again.
            if (e.PropertyName == AppCardView.NameProperty.PropertyName)
            {
                UpdateName();
            }
            else if (e.PropertyName == AppCardView.AuthorProperty.PropertyName)
            {
                UpdateAuthor();
            }
            else if (e.PropertyName == AppCardView.IconProperty.PropertyName)
            {
                UpdateHubIcon();
            }
            else if (e.PropertyName == AppCardView.IsMenuVisibleProperty.PropertyName)
            {
                UpdateContextMenuVisibility();
            }
            else if (e.PropertyName == AppCardView.ContextMenuCommandProperty.PropertyName)
            {
                UpdateContextMenuCommand();
            }
            else if (e.PropertyName == AppCardView.CardBackgroundColorProperty.PropertyName)
            {
                UpdateCardBackgroundColor();
            }
            else if (e.PropertyName == AppCardView.BackgroundImageSourceProperty.PropertyName)
            {
                UpdateBackgroundImage();
            }
            else if (e.PropertyName == AppCardView.CaptionBackgroundColorProperty.PropertyName)
            {
                UpdateCaptionBackgroundColor();
            }
            else if (e.PropertyName == AppCardView.CardTextColorProperty.PropertyName)
            {
                UpdateCardTextColor();
            }
            else if (e.PropertyName == AppCardView.CardTextColorSecondaryProperty.PropertyName)
            {
                UpdateCardTextColorSecondary();
            }
            else if (e.PropertyName == AppCardView.CardMenuButtonBackgroundColorProperty.PropertyName)
            {
                UpdateCardMenuButtonBackgroundColor();
            }
            else if (e.PropertyName == AppCardView.CardMenuButtonTextColorProperty.PropertyName)
            {
                UpdateCardMenuButtonTextColor();
            }
        }

        private void UpdateCaptionBackgroundColor()
        {
            Color captionColor = Element.CaptionBackgroundColor.ToAndroid();

            _captionContainer.SetBackgroundColor(captionColor);

            // The cast requires the image view to sit directly in a RelativeLayout in the inflated
            // layout; otherwise it throws.
            var backgroundImageViewLayoutParams = (Android.Widget.RelativeLayout.LayoutParams)_backgroundImageView.LayoutParameters!;

            // A caption with any transparency lets the image run to the card's bottom and show
            // through it; an opaque caption would hide that part, so the image ends above the
            // caption container instead. Alpha 0.5 takes this branch, alpha 1 the else.
            if (Element.CaptionBackgroundColor.A < 1)
            {
                backgroundImageViewLayoutParams.AddRule(LayoutRules.AlignParentBottom);
                // Rules persist on the params between calls, so the opposite rule must be dropped
                // when the caption's opacity changes.
                backgroundImageViewLayoutParams.RemoveRule(LayoutRules.Above);
            }
            else
            {
                backgroundImageViewLayoutParams.AddRule(LayoutRules.Above, Resource.Id.ContainerBackground);
                backgroundImageViewLayoutParams.RemoveRule(LayoutRules.AlignParentBottom);
            }

            // Assigning the params back makes the view request a new layout, so the changed rules
            // take effect.
            _backgroundImageView.LayoutParameters = backgroundImageViewLayoutParams;
        }

        private void UpdateCardBackgroundColor()
        {
            Color cardBackground = Element.CardBackgroundColor.ToAndroid();

            _backgroundImageView.SetBackgroundColor(cardBackground);
        }

        private void UpdateBackgroundImage()
        {
            _backgroundImageView.SetImageDrawable(null);
            _backgroundImageView.SetBackgroundColor(Color.Transparent);

            if (Element.BackgroundImageSource != null)
            {
                // The placeholder color fills the view while the image loads;
                // BackgroundImagePlaceholder is handed to the loader as its own placeholder.
                _backgroundImageView.SetBackgroundColor(Element?.ColorPlaceholder.ToAndroid() ?? Color.Transparent);

                _currentTask = ImageService.Instance.LoadSource(Element.BackgroundImageSource, Element.BackgroundImagePlaceholder)
                                                    .Success(OnSuccess)
                                                    .Into(_backgroundImageView);
            }
        }

        private void OnSuccess()
        {
            // The callback moves to the main thread because it touches a view; once the image has
            // loaded, the card color replaces the placeholder color behind it.
            MainThread.BeginInvokeOnMainThread(UpdateCardBackgroundColor);
        }

        private void UpdateContextMenuVisibility()
        {
            _contextButton.Visibility = Element.IsMenuVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void UpdateContextMenuCommand()
        {
            _contextMenuCommand = Element.ContextMenuCommand;
        }

        private void UpdateName()
        {
            _nameTextView.Text = Element.Name;
        }

        private void UpdateAuthor()
        {
            // A blank or empty author hides the label with Gone, which also frees its space in the
            // layout.
            _authorTextView.Visibility = (String.IsNullOrWhiteSpace(Element.Author)
                                            ? ViewStates.Gone
                                            : ViewStates.Visible);

            _authorTextView.Text = Element.Author;
        }

        private void UpdateHubIcon()
        {
            _folderIcon.Text = Element.Icon;
        }

        private void ContextButtonClick(Object? sender, EventArgs eventArgs)
        {
            // A null command makes the click do nothing; otherwise TryExecute is called with a
            // null parameter.
            ICommand? cmd = _contextMenuCommand;
            if (cmd == null)
            {
                return;
            }

            cmd.TryExecute(null);
        }

        private void UpdateCardTextColor()
        {
            _nameTextView.SetTextColor(Element.CardTextColor.ToAndroid());
        }

        private void UpdateCardTextColorSecondary()
        {
            _authorTextView.SetTextColor(Element.CardTextColorSecondary.ToAndroid());
        }

        private void UpdateCardMenuButtonBackgroundColor()
        {
            // Tints the button's existing background drawable with SrcAtop, so the drawable's
            // shape stays and only its painted pixels take the color.
            _contextButton.Background.SetColorFilter(Element.CardMenuButtonBackgroundColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
        }

        private void UpdateCardMenuButtonTextColor()
        {
            _contextButton.SetTextColor(Element.CardMenuButtonTextColor.ToAndroid());
        }
    }
}
