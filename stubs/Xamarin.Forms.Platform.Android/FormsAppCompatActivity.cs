// Stands in for Forms' FormsAppCompatActivity (an AndroidX AppCompatActivity on a phone; here a plain
// Activity): LoadApplication shows the application on the console screen.
using System;
using global::Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        protected FormsAppCompatActivity() { }

        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

        protected void LoadApplication(Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            if (!Forms.IsInitialized)
                throw new InvalidOperationException("Call Forms.Init() before LoadApplication()");
            var renderers = new RendererHost(this);
            new ConsoleScreen(application) { ViewShown = renderers.Attach };
        }
    }
}
