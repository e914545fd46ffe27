// Stands in for Xamarin.Essentials PhoneDialer and Browser: print what the phone would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        public static void Open(string number) => Console.WriteLine($"[dialer] call {number}");
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[browser] open {uri}");
            return Task.FromResult(true);
        }
    }
}
