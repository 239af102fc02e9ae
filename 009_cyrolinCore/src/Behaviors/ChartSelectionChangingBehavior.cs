/*
 * Hooks the chart's SelectionChanging event. It sets the event's Cancel from the bound Cancel
 * flag, then looks up the item behind the selected point and hands it to the Command.
 */
using System.Linq;
using System.Windows.Input;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Runs the Command with the data point the user selects on the chart. With Cancel the chart
    /// keeps no selection of its own.
    /// </summary>
    public class ChartSelectionChangingBehavior : BindableBehavior<SfChart>
    {
        public static readonly BindableProperty CancelProperty =
            BindableProperty.Create(nameof(Cancel), typeof(bool), typeof(ChartSelectionChangingBehavior), false);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ChartSelectionChangingBehavior));

        public bool Cancel
        {
            get => (bool)GetValue(CancelProperty);
            set => SetValue(CancelProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(SfChart bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.SelectionChanging += OnSelectionChanging;
        }

        protected override void OnDetachingFrom(SfChart bindable)
        {
            bindable.SelectionChanging -= OnSelectionChanging;
            base.OnDetachingFrom(bindable);
        }

        private void OnSelectionChanging(object sender, ChartSelectionChangingEventArgs e)
        {
            // Cancel is applied on every selection change, whether or not the command runs.
            e.Cancel = Cancel;

            // The item is found by position in the series' ItemsSource. A missing series or
            // source, or an index that is negative or past the end, gives null. Example: index 2
            // of a, b, c is c.
            var dataPoint = e.SelectedSeries?.ItemsSource?.Cast<object>().ElementAtOrDefault(e.SelectedDataPointIndex);
            // Null items never reach the command, and CanExecute can stop the run.
            if (dataPoint != null && Command != null && Command.CanExecute(dataPoint))
            {
                Command.Execute(dataPoint);
            }
        }
    }
}
