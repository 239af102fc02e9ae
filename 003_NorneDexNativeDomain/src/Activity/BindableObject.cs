using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorneDex.Native.Domain.Activity
{
    /// <summary>
    /// An object that tells its observers when a property changes.
    /// </summary>
    public abstract class BindableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets the field and raises <see cref="PropertyChanged"/> when the value changes.
        /// </summary>
        /// <returns>Whether the value changed.</returns>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
