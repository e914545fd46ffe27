// Stands in for Xamarin.Forms.Forms of Forms' Android platform: Init installs the console platform
// (platform services, device info, system resources, property store, dialogs).
using global::Android.Content;
using global::Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        internal static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            ConsolePlatform.Init();
            IsInitialized = true;
        }

        public static void SetFlags(params string[] flags) => Device.SetFlags(flags);
    }
}
