/*
 * Handles the list view's ItemTapped event. It first clears the selection if DeselectItem is set,
 * then passes the tapped item to the Command.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Runs the Command with the tapped item of a list view; with DeselectItem the item does not
    /// stay selected.
    /// </summary>
    public class ListViewItemTappedBehavior : BindableBehavior<ListView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewItemTappedBehavior));

        public static readonly BindableProperty DeselectItemProperty =
            BindableProperty.Create(nameof(DeselectItem), typeof(bool), typeof(ListViewItemTappedBehavior), false);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool DeselectItem
        {
            get => (bool)GetValue(DeselectItemProperty);
            set => SetValue(DeselectItemProperty, value);
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.ItemTapped += OnItemTapped;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.ItemTapped -= OnItemTapped;
            base.OnDetachingFrom(bindable);
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing happens before the command runs, so the command already sees SelectedItem
            // as null.
            if (DeselectItem)
            {
                ((ListView)sender).SelectedItem = null;
            }

            // The parameter is the tapped item from the event, not SelectedItem, so clearing the
            // selection does not change what the command gets. A command whose CanExecute refuses
            // the item is skipped.
            if (Command != null && Command.CanExecute(e.Item))
            {
                Command.Execute(e.Item);
            }
        }
    }
}
