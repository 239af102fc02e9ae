/*
 * Gives a list cell's view a highlight colour while its binding context is the list's selected
 * item, then restores the earlier colour. The cell follows ItemSelected of the ListView it is
 * parented to, and the saved colour carries over from selection to deselection.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// A view cell whose view takes SelectedBackgroundColor while its item is the selected item of
    /// the list, and gets its own background back once the selection moves on or is cleared.
    /// </summary>
    public class BackgroundViewCell : ViewCell
    {
        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(BackgroundViewCell), Color.Default);

        private ListView _listView;
        /// <summary>
        /// Null while the cell shows no selection; otherwise it holds the colour to restore.
        /// </summary>
        private Color? _unselectedBackgroundColor;

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // Unhooking the previous list first keeps a cell that is moved from reacting to both
            // lists.
            if (_listView != null)
            {
                _listView.ItemSelected -= OnItemSelected;
            }

            _listView = Parent as ListView;

            if (_listView != null)
            {
                _listView.ItemSelected += OnItemSelected;
            }
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (View == null)
            {
                return;
            }

            // Reference comparison, so a distinct but equal item does not count as this cell's.
            if (e.SelectedItem != null && e.SelectedItem == BindingContext)
            {
                // ??= keeps the first saved colour, so a repeated selection never saves the
                // highlight as the original.
                _unselectedBackgroundColor ??= View.BackgroundColor;
                View.BackgroundColor = SelectedBackgroundColor;
            }
            else if (_unselectedBackgroundColor.HasValue)
            {
                // Only runs when a colour was saved, so cells that were never selected keep their
                // colour.
                View.BackgroundColor = _unselectedBackgroundColor.Value;
                _unselectedBackgroundColor = null;
            }
        }
    }
}
