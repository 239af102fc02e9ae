/*
 * Runs a configured action when the button is tapped. ActionCommand passes the button's configured
 * action to the page view model that owns it. The font size is set once in the constructor. When
 * the display metrics service supports scale changes, it is set again on each font-size-scale
 * message.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Represents an action button element.
    /// </summary>
    public sealed class ActionButtonViewModel : ElementWithCaptionViewModel<ActionButtonConfig, ElementWithCaptionDefaults>
    {
        public ActionButtonViewModel(CoreElementContext<ActionButtonConfig, ElementWithCaptionDefaults> context, IXlsManager xls, string caption)
            : base(context, xls, caption)
        {
            // ExecuteActionAsync always returns a completed task, so the command has nothing of
            // its own to await.
            ActionCommand = new AsyncCommand(ExecuteActionAsync);

            if (ServiceLocator.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                ServiceLocator.MessagingManager.Subscribe<FontSizeScaleChangedMessage>(this, m => UpdateFontSize());
            }

            // This runs whether or not scale changes are supported, so every button starts with a
            // font size.
            UpdateFontSize();
        }

        public override double? LayoutPadding => 20;

        public override double? LayoutMinHeight => 60;

        public ICommand ActionCommand { get; }

        private Task ExecuteActionAsync()
        {
            // If the config has no action, a tap does nothing.
            if (Config.Action != null)
            {
                Context.PageViewModel.ProcessAction(this.Config.Action, "ActionButton");
            }

            return Task.CompletedTask;
        }
    }
}
