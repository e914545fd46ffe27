// Stand-in for the AMap SDK's Com.Amap.Api.Maps.MapView (its Map returns Com's AMap, so it lives in Com).
// No map engine: the view holds one AMap (never null) and logs where it opens and when it is destroyed.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Com.Amap.Api.Maps
{
    [Register("com/amap/api/maps/MapView", DoNotGenerateAcw = true)]
    public class MapView : FrameLayout
    {
        readonly AMapOptions options;

        public MapView(Context context, AMapOptions options) : base(context)
        {
            this.options = options;
            Map = new AMap();
        }

        public AMap Map { get; }

        public void OnCreate(Bundle savedInstanceState)
        {
            var camera = options?.Camera;
            Android.Util.Log.Debug("AMap", $"map created at {camera?.Target}, zoom {camera?.Zoom}");
        }

        public void OnDestroy()
        {
            Android.Util.Log.Debug("AMap", "map destroyed");
        }
    }
}
