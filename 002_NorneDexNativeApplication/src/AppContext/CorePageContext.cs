/*
 * Adds a page's config and view-model reference on top of the app context. The public constructor
 * takes app state from a CoreAppContext parent and requires both page arguments. The protected one
 * copies everything from another page context, which is how CoreElementContext inherits page
 * state.
 */
using System;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.AppContext
{
    public class CorePageContext : CoreAppContext
    {
        public PageConfig PageConfig { get; }

        IViewModelReference<IApplicationPage> PageViewModelRef { get; }

        /// <summary>
        /// Like AppViewModel, this is resolved through the reference on every read rather than
        /// stored.
        /// </summary>
        public IApplicationPage PageViewModel => PageViewModelRef.Target;

        public CorePageContext(PageConfig pageConfig, IViewModelReference<IApplicationPage> pageViewModel, CoreAppContext parent)
            : base(parent)
        {
            this.PageConfig = pageConfig ?? throw new ArgumentNullException(nameof(pageConfig));
            this.PageViewModelRef = pageViewModel ?? throw new ArgumentNullException(nameof(pageViewModel));
        }

        protected CorePageContext(CorePageContext parent)
            : base(parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            this.PageConfig = parent.PageConfig;
            this.PageViewModelRef = parent.PageViewModelRef;
        }
    }
}
