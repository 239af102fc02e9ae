/*
 * Read-only Target holder; out T lets derived-type references stand in for base-type ones.
 */
using System;
using NorneDex.Native.Application.ViewModels.Pages;

namespace NorneDex.Native.Application.AppContext
{
    public interface IViewModelReference<out T>
    {
        T Target { get; }
    }
}
