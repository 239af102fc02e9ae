// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a
// Xamarin.Forms application. It keeps the application, starts it when the activity starts and hands
// the back key to its main page; no page is rendered on this host.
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

        /// <summary>
        /// The back key goes to the application's main page first (Page.SendBackButtonPressed); when the page does
        /// not take it, the activity closes.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() == true)
            {
                return;
            }

            base.OnBackPressed();
        }
    }
}
