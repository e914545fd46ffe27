// Stand-in for the Android part of Xamarin.Essentials (Xamarin.Essentials.Platform), which the
// Android head calls. It lives here, not in the Xamarin.Essentials stand-in, because only the
// Android build of Essentials has it. No activity or permission request needs tracking here.
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle) { }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}
