using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace NorneDex.Native.Application.Command
{
    /// <summary>
    /// Command that runs an asynchronous action. Execute starts it without waiting; errors are handled
    /// as in <see cref="TaskExtentions.FireAndForgetSafeAsync"/>.
    /// </summary>
    public class AsyncCommand : IAsyncCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Without canExecute the command can always run.
        /// </summary>
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// CanExecute is asked again whenever a property of the observed object changes, e.g. when
        /// an activity tracker becomes idle.
        /// </summary>
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute, INotifyPropertyChanged observed)
            : this(execute, canExecute)
        {
            if (observed == null) throw new ArgumentNullException(nameof(observed));
            observed.PropertyChanged += (s, e) => RaiseCanExecuteChanged();
        }

        public bool CanExecute()
        {
            return _canExecute?.Invoke() ?? true;
        }

        public Task ExecuteAsync()
        {
            return _execute();
        }

        /// <summary>
        /// Tells bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public void Execute(object parameter)
        {
            ExecuteAsync().FireAndForgetSafeAsync();
        }
    }

    /// <summary>
    /// Command that runs an asynchronous action with a parameter of type T.
    /// </summary>
    public class AsyncCommand<T> : IAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter)
        {
            return _canExecute?.Invoke(parameter) ?? true;
        }

        public Task ExecuteAsync(T parameter)
        {
            return _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        bool System.Windows.Input.ICommand.CanExecute(object parameter)
        {
            return CanExecute(ToParameter(parameter));
        }

        void System.Windows.Input.ICommand.Execute(object parameter)
        {
            ExecuteAsync(ToParameter(parameter)).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// A null parameter gives the default of T, so a value-type command can be called without one.
        /// </summary>
        private static T ToParameter(object parameter)
        {
            return parameter == null ? default : (T)parameter;
        }
    }
}
