/*
 * Displays content built from ThenTemplate when If is true, or from ElseTemplate otherwise. A
 * change to any of the three properties rechecks the choice, and content is rebuilt only when the
 * selected template instance changes.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public class ConditionalIfView : ContentView
    {
        public static readonly BindableProperty IfProperty = BindableProperty.Create(
            nameof(If),
            typeof(bool),
            typeof(ConditionalIfView),
            default(bool),
            propertyChanged: OnConditionChanged);

        public static readonly BindableProperty ThenTemplateProperty = BindableProperty.Create(
            nameof(ThenTemplate),
            typeof(DataTemplate),
            typeof(ConditionalIfView),
            default(DataTemplate),
            propertyChanged: OnConditionChanged);

        public static readonly BindableProperty ElseTemplateProperty = BindableProperty.Create(
            nameof(ElseTemplate),
            typeof(DataTemplate),
            typeof(ConditionalIfView),
            default(DataTemplate),
            propertyChanged: OnConditionChanged);

        /// <summary>
        /// This holds the template that produced the current Content, so repeated changes that
        /// select the same template keep the existing view.
        /// </summary>
        private DataTemplate _currentTemplate;

        public bool If
        {
            get => (bool)GetValue(IfProperty);
            set => SetValue(IfProperty, value);
        }

        public DataTemplate ThenTemplate
        {
            get => (DataTemplate)GetValue(ThenTemplateProperty);
            set => SetValue(ThenTemplateProperty, value);
        }

        public DataTemplate ElseTemplate
        {
            get => (DataTemplate)GetValue(ElseTemplateProperty);
            set => SetValue(ElseTemplateProperty, value);
        }

        private void UpdateContent()
        {
            var template = this.If ? this.ThenTemplate : this.ElseTemplate;

            // This also returns when both are null, or when Then and Else share one instance and
            // If flips, so the existing view is kept.
            if (this._currentTemplate == template)
            {
                return;
            }

            this._currentTemplate = template;
            // A null template clears Content. A template whose content is not a View makes the
            // cast throw.
            this.Content = (View)template?.CreateContent();
        }

        /// <summary>
        /// All three properties share this handler.
        /// </summary>
        private static void OnConditionChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var view = (ConditionalIfView)bindable;
            view.UpdateContent();
        }
    }
}
