// The code of another app's hub page (its view model, constructors, SetupView and the handlers of its apps and
// messages lists), which stood in HubPage.3.xaml.cs beside this app's hub page header; left out of the build.
using System;
using System.ComponentModel;
using FFImageLoading.Forms;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain.Constants;
using NorneDex.Native.Domain.Entities;
using NorneDex.Native.Domain.Services;
using NorneDex.Native.Domain.ViewModel.Dashboard;
using NorneDex.Native.Domain.ViewModel.Hub.Apps;
using NorneDex.Native.Domain.ViewModel.Hub.Messages;
using cyrolin.Core.App;
using cyrolin.Core.MarkupExtensions;
using cyrolin.Core.Views.Cells.HubCells.Apps.Detail;
using cyrolin.Core.Views.Cells.HubCells.Messages.Detail;
using cyrolin.Core.Views.CollectionViews;
using cyrolin.Core.Views.Sheets;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    public partial class HubPage : ContentView
    {
        #region ViewModel

        /// <summary>
        /// SetupView subscribes to this view model's tap events and sets its ShowAllApps, so it has
        /// to be set before SetupView runs.
        /// </summary>
        public HubViewModel ViewModel { get; set; }

        #endregion

        #region Constructors

        public HubPage()
        {
            InitializeComponent();

            SetupView();
        }

        public HubPage(Hub hub)
        {
            InitializeComponent();

            // The view model is made here, before SetupView, because SetupView hooks its cell tap
            // events.
            ViewModel = new HubViewModel(hub);

            SetupView();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Binds the title bar to the page, wires the apps list and its show-all toggle, wires the
        /// messages list, and makes a tap anywhere on the page bring the overlay's children
        /// forward.
        /// </summary>
        void SetupView()
        {
            // Setup Binding Context
            titleBar.BindingContext = this;

            // Apps
            ViewModel.OnAppCellTapped += HandleOnAppCellTapped;
            HubAppsListView.ItemTapped += HubApps_ItemTapped;
            HubAppsShowAllButton.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1,
                Command = new Command((appsPanel) =>
                {
                    // The command parameter is HubAppsPanel, so this cast gives that panel.
                    var panel = appsPanel as StackLayout;

                    // HasUnevenRows doubles as the expanded flag: true means every app is shown,
                    // so this tap collapses the list.
                    if (HubAppsListView.HasUnevenRows)
                    {
                        HubAppsListView.HasUnevenRows = false;
                        ViewModel.ShowAllApps = false;
                        // Collapsed, the panel is held at 220 units and the caret points down.
                        panel.HeightRequest = 220;
                        (HubAppsShowAllButton.Children[0] as Label).Text = UIConstants.IconFontCollection["Caret-down"];
                    }
                    else
                    {
                        HubAppsListView.HasUnevenRows = true;
                        ViewModel.ShowAllApps = true;
                        // A height request of -1 clears the request, so the panel grows to fit all
                        // its rows.
                        panel.HeightRequest = -1;
                        (HubAppsShowAllButton.Children[0] as Label).Text = UIConstants.IconFontCollection["Caret-up"];
                    }
                }),
                CommandParameter = HubAppsPanel
            });

            // Messages
            ViewModel.OnMessageCellTapped += HandleOnMessageCellTapped;
            HubMessagesListView.ItemTapped += HubMessages_ItemTapped;

            // Touch handler
            this.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1,
                Command = new Command(() => {
                    // Each child of the overlay is raised to the front in turn, in the order of
                    // the overlay's children.
                    foreach (var view in this.hubOverlay.Children)
                        this.hubOverlay.RaiseChild(view);
                })
            });
        }

        async void HandleOnMessageCellTapped(object sender, HubMessage message)
        {
            // A null message opens no detail page.
            if (message != null)
            {
                (App.Master as MasterViewController).ShowDetail(new HubMessageDetailPage(message));
            }
        }
        
        async void HandleOnAppCellTapped(object sender, HubApp app)
        {
            // Shows the app's detail page through the master controller; a null app does nothing.
            if (app != null)
            {
                (App.Master as MasterViewController).ShowDetail(new HubAppDetailPage(app));
            }
        }

        /// <summary>
        /// Clearing the selection drops the row highlight, so a later tap on the same row selects
        /// it again.
        /// </summary>
        void HubApps_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Same as for the apps list: the highlight is cleared after each tap.
        /// </summary>
        void HubMessages_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }

        #endregion
    }
}
