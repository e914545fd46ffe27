// Stand-in for the AMap location and geofence Java SDK classes that the ComAmapApi binding names but does not hold:
// AMapLocation, AMapLocationClientOption (+ its Java enums AMapLocationMode, AMapLocationPurpose), GeoFence.
// No location hardware behind it: an AMapLocation is a device with no fix (non-zero ErrorCode, 0/0).
using System;
using Android.Runtime;

namespace Com.Amap.Api.Location
{
    [Register("com/amap/api/location/AMapLocation", DoNotGenerateAcw = true)]
    public class AMapLocation : Java.Lang.Object
    {
        protected AMapLocation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // No fix on this device: the error code is never 0 (success).
        public int ErrorCode => 12;
        public double Latitude => 0;
        public double Longitude => 0;
    }

    [Register("com/amap/api/location/AMapLocationClientOption", DoNotGenerateAcw = true)]
    public class AMapLocationClientOption : Java.Lang.Object
    {
        public AMapLocationClientOption() { }

        // Settings for the (absent) location engine: accepted and returned for chaining.
        public AMapLocationClientOption SetLocationMode(AMapLocationMode mode) => this;
        public AMapLocationClientOption SetInterval(long interval) => this;
        public AMapLocationClientOption SetLocationCacheEnable(bool enable) => this;
        public AMapLocationClientOption SetLocationPurpose(AMapLocationPurpose purpose) => this;

        [Register("com/amap/api/location/AMapLocationClientOption$AMapLocationMode", DoNotGenerateAcw = true)]
        public sealed class AMapLocationMode : Java.Lang.Object
        {
            readonly string name;
            AMapLocationMode(string name) { this.name = name; }
            internal AMapLocationMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public static AMapLocationMode DeviceSensors { get; } = new AMapLocationMode("Device_Sensors");
            public override string ToString() => name ?? base.ToString();
        }

        [Register("com/amap/api/location/AMapLocationClientOption$AMapLocationPurpose", DoNotGenerateAcw = true)]
        public sealed class AMapLocationPurpose : Java.Lang.Object
        {
            readonly string name;
            AMapLocationPurpose(string name) { this.name = name; }
            internal AMapLocationPurpose(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public static AMapLocationPurpose Transport { get; } = new AMapLocationPurpose("Transport");
            public override string ToString() => name ?? base.ToString();
        }
    }
}

namespace Com.Amap.Api.Fence
{
    [Register("com/amap/api/fence/GeoFence", DoNotGenerateAcw = true)]
    public class GeoFence : Java.Lang.Object
    {
        protected GeoFence(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
