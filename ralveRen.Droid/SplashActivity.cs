using Android.App;
using Android.Content;
using Android.OS;

namespace ralveRen.Droid
{
    /// <summary>
    /// The launcher: MainActivity is not the MainLauncher, so this activity opens it and closes.
    /// </summary>
    [Activity(Label = "ralveRen", Theme = "@style/MainTheme", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartActivity(new Intent(this, typeof(MainActivity)));
            Finish();
        }
    }
}
