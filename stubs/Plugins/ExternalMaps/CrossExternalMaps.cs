// Stand-in for Plugin.ExternalMaps.CrossExternalMaps (Xam.Plugin.ExternalMaps): instead of opening the phone's
// map app, it prints the navigation it would start to the console.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Plugin.ExternalMaps.Abstractions;

namespace Plugin.ExternalMaps
{
    public static class CrossExternalMaps
    {
        public static IExternalMaps Current { get; } = new ConsoleMaps();

        private sealed class ConsoleMaps : IExternalMaps
        {
            public Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default)
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "[ExternalMaps] navigate to {0} at {1},{2} ({3})", name, latitude, longitude, navigationType));
                return Task.FromResult(true);
            }
        }
    }
}
