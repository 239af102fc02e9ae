/*
 * Pairs a pushed page model with the view created for it, both required to be non-null. Its
 * IsFinished flag is set by Finish and read by Pop to drop the entry once it becomes the top.
 */
using NorneDex.Native.Application.ViewModels.Pages;
using System;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    internal class NavigationStackItem
    {
        public PageViewModel Page { get; }
        public View View { get; }

        public bool IsFinished { get; set; }

        public NavigationStackItem(PageViewModel page, View view)
        {
            Page = page ?? throw new ArgumentNullException(nameof(page));
            View = view ?? throw new ArgumentNullException(nameof(view));

            IsFinished = false;
        }
    }
}
