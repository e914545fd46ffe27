// Stands in for Xamarin.Essentials AppInfo/AppTheme: the console device runs in the light theme.
namespace Xamarin.Essentials
{
    public enum AppTheme { Unspecified, Light, Dark }

    public static class AppInfo
    {
        public static AppTheme RequestedTheme => AppTheme.Light;

        public static string VersionString => "1.0";
    }
}
