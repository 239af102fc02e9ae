/*
 * Wraps a non-null target in the reference interface; Create infers T from its argument, so
 * callers need not name the type.
 */
using System;

namespace NorneDex.Native.Application.AppContext
{
    public class ViewModelReference<T> : IViewModelReference<T>
    {
        public T Target { get; }

        public ViewModelReference(T target)
        {
            T model = target;
            // For a non-nullable value type T this check never fires.
            if (model == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            this.Target = model;
        }
    }

    public static class ViewModelReference
    {
        public static ViewModelReference<T> Create<T>(T target)
        {
            return new ViewModelReference<T>(target);
        }
    }
}
