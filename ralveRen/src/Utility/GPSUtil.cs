/*
 * Shifts a WGS-84 latitude and longitude into GCJ-02. gps84_To_Gcj02 first tests a fixed bounding
 * box and returns points outside it as given. For points inside the box, TransformLat and
 * TransformLon compute raw offsets from the point's distance to a fixed origin, and the main
 * method turns those offsets into degrees using the ellipsoid constants A and EE.
 */
using System;

namespace ralveRen.Utility
{
    /// <summary>
    /// Coordinate conversion from GPS (WGS-84) to the GCJ-02 datum used by Chinese map services.
    /// </summary>
    public static class GPSUtil
    {
        // Krasovsky 1940 ellipsoid: semi-major axis and eccentricity squared.
        private const double A = 6378245.0;
        private const double EE = 0.00669342162296594323;

        /// <summary>
        /// Converts a WGS-84 position to GCJ-02 and returns { latitude, longitude }. Positions
        /// outside China are returned unchanged, as GCJ-02 applies only there.
        /// </summary>
        public static double[] gps84_To_Gcj02(double lat, double lon)
        {
            // Example: lat 39.9, lon 116.4 lies inside every bound and is converted. A point at
            // lon 139.7 exceeds 137.8347, so the input comes back unchanged.
            if (OutOfChina(lat, lon))
                return new[] { lat, lon };

            double dLat = TransformLat(lon - 105.0, lat - 35.0);
            double dLon = TransformLon(lon - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * Math.PI;
            double magic = Math.Sin(radLat);
            // magic becomes 1 − EE·sin²(lat), the term that both radii of curvature below depend
            // on.
            magic = 1 - EE * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // Dividing by A(1−EE)/magic^1.5 · π/180, the meridian length of one degree, turns the
            // latitude offset into degrees.
            dLat = (dLat * 180.0) / ((A * (1 - EE)) / (magic * sqrtMagic) * Math.PI);
            // The longitude offset is handled the same way, using A/√magic · cos(lat) · π/180, the
            // length of one degree along the parallel.
            dLon = (dLon * 180.0) / (A / sqrtMagic * Math.Cos(radLat) * Math.PI);
            return new[] { lat + dLat, lon + dLon };
        }

        private static bool OutOfChina(double lat, double lon)
        {
            return lon < 72.004 || lon > 137.8347 || lat < 0.8293 || lat > 55.8271;
        }

        private static double TransformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * Math.PI) + 40.0 * Math.Sin(y / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * Math.PI) + 320.0 * Math.Sin(y * Math.PI / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double TransformLon(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * Math.PI) + 40.0 * Math.Sin(x / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * Math.PI) + 300.0 * Math.Sin(x / 30.0 * Math.PI)) * 2.0 / 3.0;
            return ret;
        }
    }
}
