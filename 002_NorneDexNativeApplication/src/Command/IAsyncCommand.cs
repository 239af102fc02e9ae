using System.Threading.Tasks;

namespace NorneDex.Native.Application.Command
{
    /// <summary>
    /// asynchronous command that implements ICommand
    /// </summary>
    public interface IAsyncCommand : System.Windows.Input.ICommand
    {
        Task ExecuteAsync();
        bool CanExecute();
    }

    /// <summary>
    /// asynchronous command that implements (ICommand)
    /// </summary>
    public interface IAsyncCommand<in T> : System.Windows.Input.ICommand
    {
        /// <summary>
        /// Typed counterpart; the in modifier lets a command for a base type serve as one for a
        /// derived type.
        /// </summary>
        Task ExecuteAsync(T parameter);
        bool CanExecute(T parameter);
    }
}
