using NorneDex.Native.Domain.Activity;

namespace NorneDex.Native.Application.ViewModels
{
    /// <summary>
    /// Base of every view model: bindable properties through SetProperty, changes reported through
    /// PropertyChanged.
    /// </summary>
    public abstract class BaseViewModel : BindableObject
    {
    }
}
