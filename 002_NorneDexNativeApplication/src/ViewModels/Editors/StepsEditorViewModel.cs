/*
 * Base for editors with previous and next step buttons. It sizes and colours the buttons from the
 * config and the display scale, and wraps the two abstract step handlers in async commands. When a
 * handler reports that it changed the value, an EditorChangedMessage carrying this editor goes out
 * through the messaging manager.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Services.DisplayMetrics;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public abstract class StepsEditorViewModel<T, TConfig, TConfigDefaults> : EditorViewModel<T, TConfig, TConfigDefaults>
        where TConfig : StepsEditorConfig
        where TConfigDefaults : ElementDefaults
    {
        private ElementColor _stepButtonColor;
        public ElementColor StepButtonColor
        {
            get => _stepButtonColor;
            private set => SetProperty(ref _stepButtonColor, value);
        }

        private double _stepButtonSize;
        public double StepButtonSize
        {
            get => _stepButtonSize;
            private set => SetProperty(ref _stepButtonSize, value);
        }

        private bool _stepButtonVisibility;
        public bool StepButtonVisibility
        {
            get => _stepButtonVisibility;
            private set => SetProperty(ref _stepButtonVisibility, value);
        }

        private string _previousIcon;
        public string PreviousIcon
        {
            get => _previousIcon;
            protected set => SetProperty(ref _previousIcon, value);
        }

        private string _nextIcon;
        public string NextIcon
        {
            get => _nextIcon;
            protected set => SetProperty(ref _nextIcon, value);
        }

        public ICommand LeftCommand { get; }

        public ICommand RightCommand { get; }

        public StepsEditorViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        {
            // The button size is set from the font scale only during construction, for example 22
            // at scale 1 and 33 at scale 1.5.
            StepButtonSize = 22 * ServiceLocatorCore.DisplayMetricsService.FontSizeScale;
            StepButtonColor = Config.StepButtonColor ?? ElementColor.FromHex("#EDEDED");
            // Buttons are shown unless the config turns them off.
            StepButtonVisibility = Config.ShowStepButtons ?? true;

            // Both commands go through ExecuteCommand, so the change broadcast is handled in one
            // place.
            LeftCommand = new AsyncCommand(() => ExecuteCommand(LeftCommandHandlerAsync));
            RightCommand = new AsyncCommand(() => ExecuteCommand(RightCommandHandlerAsync));

            UpdateEdgeButtons();
        }

        /// <summary>
        /// Each handler performs one step and returns whether the change message should be sent.
        /// </summary>
        protected abstract Task<bool> LeftCommandHandlerAsync();

        protected abstract Task<bool> RightCommandHandlerAsync();

        /// <summary>
        /// Sets the icon strings for both buttons; it is virtual so subclasses can vary them, and
        /// the constructor calls it once.
        /// </summary>
        protected virtual void UpdateEdgeButtons()
        {
            PreviousIcon = "\uF056";
            NextIcon = "\uF055";
        }

        private async Task ExecuteCommand(Func<Task<bool>> commandHandlerAsync)
        {
            // A false result sends nothing, and exceptions from the handler propagate out of this
            // method.
            var changed = await commandHandlerAsync();
            if (changed)
            {
                ServiceLocatorCore.MessagingManager.Send(new EditorChangedMessage(this));
            }
        }
    }
}
