using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// A popup that shows the progress of a long operation and lets the user cancel it.
    /// </summary>
    public class ProgressPopupViewModel : BaseViewModel
    {
        private double _progress;

        public string Text { get; }

        /// <summary>
        /// From 0 to 1.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        public ICommand CancelCommand { get; }

        public ProgressPopupViewModel(string text, CancellationTokenSource cancellationTokenSource)
        {
            if (cancellationTokenSource == null) throw new ArgumentNullException(nameof(cancellationTokenSource));
            Text = text;
            CancelCommand = new AsyncCommand(() =>
            {
                cancellationTokenSource.Cancel();
                return Task.CompletedTask;
            });
        }
    }
}
