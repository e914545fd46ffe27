// Stand-in for the AMap location SDK's AMapLocationClient, compiled into this binding because it takes
// ComAmapApi's IAMapLocationListener.
// No location engine behind it (JNI calls reach no JVM): options and listener are accepted, no fix is ever delivered.
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Amap.Api.Location
{
    [Register("com/amap/api/location/AMapLocationClient", DoNotGenerateAcw = true)]
    public class AMapLocationClient : Java.Lang.Object
    {
        public AMapLocationClient(Context p0) { }

        public virtual void SetLocationOption(AMapLocationClientOption p0) { }
        public virtual void SetLocationListener(IAMapLocationListener p0) { }
    }
}
