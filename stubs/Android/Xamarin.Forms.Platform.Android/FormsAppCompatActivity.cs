// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a
// Xamarin.Forms application. It keeps the application and starts it when the activity starts; no
// page is rendered on this host.
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        private Application _application;
        private bool _started;

        /// <summary>
        /// Makes the application the current one and keeps it.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new System.ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            application.SetAppIndexingProvider(StandInAppLinks.Phone);
        }

        /// <summary>
        /// The first start of the activity starts the application (Application.OnStart).
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (_application != null && !_started)
            {
                _started = true;
                _application.SendStart();
            }
        }
    }
}
