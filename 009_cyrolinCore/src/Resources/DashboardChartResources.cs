/*
 * Xamarin.Forms resource dictionary whose entries are defined in XAML compiled at build time and
 * loaded when an instance is constructed.
 */
namespace cyrolin.Core.Resources {
    
    
    /// <summary>
    /// DashboardChartResources
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DashboardChartResources : global::Xamarin.Forms.ResourceDictionary {
        /// <summary>
        /// DashboardChartResources
        /// </summary>
        public DashboardChartResources() {
            // Loads the entries declared in the paired XAML into this dictionary; without it the
            // dictionary has no entries.
            this.InitializeComponent();
        }
    }
}
