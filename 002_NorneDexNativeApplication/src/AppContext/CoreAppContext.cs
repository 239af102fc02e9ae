/*
 * Holds app-wide state for a chain of contexts. The public constructor checks its arguments and
 * parses the app configuration. The protected copy constructor lets derived page and element
 * contexts share that parsed config and the same view-model reference.
 */
using System;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.AppContext
{
    public class CoreAppContext
    {
        public AppPublic App { get; }
        public AppConfig AppConfig { get; }
        IViewModelReference<IApplication> AppViewModelRef { get; }

        public IApplication AppViewModel => AppViewModelRef.Target;

        public CoreAppContext(AppPublic app, IViewModelReference<IApplication> appViewModel)
        {
            this.App = app ?? throw new ArgumentNullException(nameof(app));
            this.AppViewModelRef = appViewModel ?? throw new ArgumentNullException(nameof(appViewModel));
            // Runs after the null check on app, so a null app raises ArgumentNullException here
            // instead of failing inside the deserializer.
            this.AppConfig = new ConfigSerializer().Deserialize(app.Configuration, app.AppDefinitions);
        }

        protected CoreAppContext(CoreAppContext parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException(nameof(parent));
            }

            this.App = parent.App;
            this.AppConfig = parent.AppConfig;
            this.AppViewModelRef = parent.AppViewModelRef;
        }
    }
}
