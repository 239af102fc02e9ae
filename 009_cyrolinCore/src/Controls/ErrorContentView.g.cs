using System;
using System.Collections;
using System.Linq;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorContentView : ContentView {
        public static readonly BindableProperty IsLoginRequiredProperty = BindableProperty.Create("IsLoginRequired", typeof(bool), typeof(ErrorContentView), default(bool), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public bool IsLoginRequired {
            get {
                return (bool)GetValue(IsLoginRequiredProperty);
            }
            set {
                SetValue(IsLoginRequiredProperty, value);
            }
        }
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(ErrorContentView), default(IEnumerable), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public System.Collections.IEnumerable ItemsSource {
            get {
                return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty);
            }
            set {
                SetValue(ItemsSourceProperty, value);
            }
        }
        public static readonly BindableProperty ItemsSourceStateProperty = BindableProperty.Create("ItemsSourceState", typeof(DataState), typeof(ErrorContentView), default(DataState), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public NorneDex.Native.Application.Model.DataState ItemsSourceState {
            get {
                return (NorneDex.Native.Application.Model.DataState)GetValue(ItemsSourceStateProperty);
            }
            set {
                SetValue(ItemsSourceStateProperty, value);
            }
        }
        public static readonly BindableProperty LoginRequiredViewProperty = BindableProperty.Create("LoginRequiredView", typeof(View), typeof(ErrorContentView), default(View), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public Xamarin.Forms.View LoginRequiredView {
            get {
                return (Xamarin.Forms.View)GetValue(LoginRequiredViewProperty);
            }
            set {
                SetValue(LoginRequiredViewProperty, value);
            }
        }
        public static readonly BindableProperty EmptyItemsSourceViewProperty = BindableProperty.Create("EmptyItemsSourceView", typeof(View), typeof(ErrorContentView), default(View), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public Xamarin.Forms.View EmptyItemsSourceView {
            get {
                return (Xamarin.Forms.View)GetValue(EmptyItemsSourceViewProperty);
            }
            set {
                SetValue(EmptyItemsSourceViewProperty, value);
            }
        }
        public static readonly BindableProperty DefaultViewProperty = BindableProperty.CreateAttached("DefaultView", typeof(View), typeof(ErrorContentView), default(View), propertyChanged: (s, oldValue, newValue) => ((ErrorContentView)s).UpdateView());
        public Xamarin.Forms.View DefaultView {
            get {
                return (Xamarin.Forms.View)GetValue(DefaultViewProperty);
            }
            set {
                SetValue(DefaultViewProperty, value);
            }
        }
        public ErrorContentView() {
            InitializeComponent();
            UpdateView();
        }
        /// <summary>
        /// Updates the content view with the resolved control depending on State.
        /// </summary>
        private void UpdateView() {
            Content = GetControl();
        }
        /// <summary>
        /// Returns the Control in LoginRequiredView property if a login is required.
        /// Returns the Control in EmptyItemsSourceView property if the loaded ItemsSource holds no object.
        /// Returns the Control in DefaultView property otherwise.
        /// </summary>
        private View GetControl() {
            if (IsLoginRequired) {
                return LoginRequiredView;
            }
            //Returns EmptyItemsSourceView if the ItemsSource is loaded and there is no item in it.
            if (ItemsSourceState == DataState.Loaded && ItemsSource != null && !ItemsSource.Cast<object>().Any()) {
                return EmptyItemsSourceView;
            }
            //Returns the content to display as the default view.
            return DefaultView;
        }
        private void Login_Clicked(object sender, System.EventArgs e) {
            ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.User));
        }
    }
}
