/*
 * A container view, derived from ElementShadowContainer, that exposes a bindable ControlTemplate
 * for its list and builds its layout from the paired XAML in the constructor.
 */
using MR.Gestures;
using cyrolin.Core.Behaviors;
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DAL;
using NorneDex.Shared.Util;
using cyrolin.Core.Controls;
using cyrolin.Core.Controls.Editors;
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ListContainer : ElementShadowContainer {
        /// <summary>
        /// Registered with no default value or change callback, so ListTemplate stays null until
        /// set, and setting it only stores the value.
        /// </summary>
        public static readonly BindableProperty ListTemplateProperty =
            BindableProperty.Create (
                nameof (ListTemplate),
                typeof (ControlTemplate),
                typeof (ListContainer));

        public ControlTemplate ListTemplate {
            get { return (ControlTemplate) GetValue (ListTemplateProperty); }
            set { SetValue (ListTemplateProperty, value); }
        }

        public ListContainer () {
            // Creates the children declared in the paired XAML; named elements from that markup
            // are not available before this call.
            InitializeComponent ();
        }
    }
}
