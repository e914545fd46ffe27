// Stands in for Xamarin.Essentials Geolocation/Location: the device's position comes from the
// env var RALVEREN_LOCATION ("lat,lng"); without it there is no fix (null) and callers use their default.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location() { }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Accuracy { get; set; }
    }

    public enum GeolocationAccuracy { Default, Lowest, Low, Medium, High, Best }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy) => DesiredAccuracy = accuracy;
        public GeolocationAccuracy DesiredAccuracy { get; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Read());

        /// <summary>
        /// This ignores the request's accuracy and takes the fix from the environment variable,
        /// while the Xamarin.Essentials call asks the device's location services for a new fix and
        /// can throw FeatureNotEnabledException or PermissionException.
        /// </summary>
        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(Read());

        static Location Read()
        {
            var text = Environment.GetEnvironmentVariable("RALVEREN_LOCATION");
            var parts = text?.Split(',');
            if (parts == null || parts.Length != 2
                || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
                return null;
            return new Location(lat, lng) { Accuracy = 10 };
        }
    }

    public class FeatureNotSupportedException : Exception { }

    public class FeatureNotEnabledException : Exception { }

    public class PermissionException : UnauthorizedAccessException { }
}
