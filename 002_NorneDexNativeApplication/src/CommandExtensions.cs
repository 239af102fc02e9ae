using System.Windows.Input;

namespace NorneDex.Native.Application
{
    public static class CommandExtensions
    {
        /// <summary>
        /// Executes the command only when it can execute with the parameter.
        /// </summary>
        /// <returns>Whether the command was executed.</returns>
        public static bool TryExecute(this ICommand command, object parameter = null)
        {
            if (!command.CanExecute(parameter))
            {
                return false;
            }

            command.Execute(parameter);
            return true;
        }
    }
}
