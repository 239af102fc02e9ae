using System;
using System.Collections.Generic;
using System.Windows.Input;
using cyrolin.Core.Layouts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// The bar on top of a page or dialog: a button on the left (usually back or close), the title,
    /// the page's secondary buttons on the right and a busy indicator along the bottom edge.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TitleBar : ExtendedContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(TitleBar));

        /// <summary>
        /// Replaces the default title label when set.
        /// </summary>
        public static readonly BindableProperty TitleTemplateProperty =
            BindableProperty.Create(nameof(TitleTemplate), typeof(ControlTemplate), typeof(TitleBar));

        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(TitleBar), false);

        public static readonly BindableProperty ButtonIconProperty =
            BindableProperty.Create(nameof(ButtonIcon), typeof(string), typeof(TitleBar));

        public static readonly BindableProperty ButtonCommandProperty =
            BindableProperty.Create(nameof(ButtonCommand), typeof(ICommand), typeof(TitleBar));

        public static readonly BindableProperty ButtonIsVisibleProperty =
            BindableProperty.Create(nameof(ButtonIsVisible), typeof(bool), typeof(TitleBar), true);

        public static readonly BindableProperty ForegroundColorProperty =
            BindableProperty.Create(nameof(ForegroundColor), typeof(Color), typeof(TitleBar), Color.Default);

        public static readonly BindableProperty BottomLineColorProperty =
            BindableProperty.Create(nameof(BottomLineColor), typeof(Color), typeof(TitleBar), Color.Transparent);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TitleBar), 20d);

        /// <summary>
        /// Raised when the left button is tapped, before its command runs.
        /// </summary>
        public event EventHandler ButtonClicked;

        public TitleBar()
        {
            InitializeComponent();
            // The content of a control template inherits no binding context: a title template reads the bar's own
            // properties, such as its Title.
            titleView.ChildAdded += (s, e) => e.Element.BindingContext = this;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ControlTemplate TitleTemplate
        {
            get => (ControlTemplate)GetValue(TitleTemplateProperty);
            set => SetValue(TitleTemplateProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public string ButtonIcon
        {
            get => (string)GetValue(ButtonIconProperty);
            set => SetValue(ButtonIconProperty, value);
        }

        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public bool ButtonIsVisible
        {
            get => (bool)GetValue(ButtonIsVisibleProperty);
            set => SetValue(ButtonIsVisibleProperty, value);
        }

        public Color ForegroundColor
        {
            get => (Color)GetValue(ForegroundColorProperty);
            set => SetValue(ForegroundColorProperty, value);
        }

        public Color BottomLineColor
        {
            get => (Color)GetValue(BottomLineColorProperty);
            set => SetValue(BottomLineColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>
        /// The title bar sets the shadow of its own pages and dialogs.
        /// </summary>
        public new bool HasShadow
        {
            get => base.HasShadow;
            set => base.HasShadow = value;
        }

        /// <summary>
        /// The buttons on the right; buttons without a style of their own take the bar's icon
        /// button look.
        /// </summary>
        public IList<View> SecondaryButtons => secondaryButtons.Children;

        private void OnButtonClicked(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(this, e);
        }
    }
}
