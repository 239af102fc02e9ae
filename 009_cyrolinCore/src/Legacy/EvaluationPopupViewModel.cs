using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using cyrolin.Core.Messages;
using Xamarin.Essentials;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// The popup over an app in evaluation: the server's message and a counter of the seconds to
    /// wait. When the counter reaches zero the popup asks its app page to hide it.
    /// </summary>
    public class EvaluationPopupViewModel : BaseViewModel
    {
        private readonly IApplication _sender;
        private int _counter;

        /// <summary>
        /// Seconds left until the popup hides.
        /// </summary>
        public int Counter
        {
            get => _counter;
            private set => SetProperty(ref _counter, value);
        }

        /// <summary>
        /// The first line of a message of several lines; null for a message of one line.
        /// </summary>
        public string Line1 { get; }

        /// <summary>
        /// The last line of the message.
        /// </summary>
        public string Line2 { get; }

        public ICommand OpenLinkCommand { get; }

        public EvaluationPopupViewModel(IApplication sender, int delay, string message)
        {
            _sender = sender ?? throw new ArgumentNullException(nameof(sender));
            var lines = (message ?? string.Empty).Split(new[] { '\n' }, 2);
            Line1 = lines.Length > 1 ? lines[0].Trim() : null;
            Line2 = lines[lines.Length - 1].Trim();
            Counter = Math.Max(0, delay);
            OpenLinkCommand = new AsyncCommand(() => Browser.OpenAsync(Strings.NorneDexWebSiteUrl));
            CountDownAsync();
        }

        private async void CountDownAsync()
        {
            while (Counter > 0)
            {
                await Task.Delay(TimeSpan.FromSeconds(1));
                Counter--;
            }

            ServiceLocatorCore.MessagingManager.Send(new HideEvaluationPopupMessage(_sender));
        }
    }
}
