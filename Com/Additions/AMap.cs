// Stand-in for the rest of the generated Com.Amap.Api.Maps.AMap binding (the part missing from src/Amap/Api/Maps/AMap.cs):
// its JNI member table, the nested listener interfaces, and the members ralveRen.Droid calls. A partial class cannot span
// assemblies, so this half lives in Com. No map engine: the map keeps its settings
// in .NET and logs the markers it is given.
using System;
using Android.Runtime;
using Com.Amap.Api.Maps.Model;
using Java.Interop;

namespace Com.Amap.Api.Maps
{
    [Register("com/amap/api/maps/AMap", DoNotGenerateAcw = true)]
    public sealed partial class AMap
    {
        /// <summary>
        /// Member table for the Java class com/amap/api/maps/AMap. The JniPeerMembers override
        /// returns it, so every instance resolves Java members against this one shared table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/amap/api/maps/AMap", typeof(AMap));

        /// <summary>
        /// Backing field for UiSettings; it stays null until that property is first read.
        /// </summary>
        UiSettings uiSettings;

        /// <summary>
        /// MapView creates its single map through this constructor.
        /// </summary>
        internal AMap() { }
        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this peer takes over, copies or
        /// leaves alone that reference.
        /// </summary>
        internal AMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Auto-properties: a value that is set is kept and returned by the next get.
        /// </summary>
        public MyLocationStyle MyLocationStyle { get; set; }
        public bool MyLocationEnabled { get; set; }
        public bool TrafficEnabled { get; set; }
        /// <summary>
        /// ??= creates the settings object on the first read and returns that same instance
        /// afterwards, so changes made through UiSettings persist between reads.
        /// </summary>
        public UiSettings UiSettings => uiSettings ??= new UiSettings();

        public Marker AddMarker(MarkerOptions options)
        {
            // The ?. operators keep a null options from throwing here; the log line then shows an
            // empty title and position.
            Android.Util.Log.Debug("AMap", $"marker '{options?.Title}' at {options?.Position}");
            // Each call returns a new Marker built from the given options, so the same options
            // added twice give two distinct markers.
            return new Marker(options);
        }

        // No screen to tap an info window on; the listener is accepted.
        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) { }

        /// <summary>
        /// Registers the Java name of each nested listener type so the binding can match them. Most
        /// are empty marker interfaces; only the info-window and marker-click listeners declare a
        /// callback.
        /// </summary>
        [Register("com/amap/api/maps/AMap$CancelableCallback", "", "")]
        public interface ICancelableCallback : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnCameraChangeListener", "", "")]
        public interface IOnCameraChangeListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnIndoorBuildingActiveListener", "", "")]
        public interface IOnIndoorBuildingActiveListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnInfoWindowClickListener", "", "")]
        public interface IOnInfoWindowClickListener : IJavaObject
        {
            /// <summary>
            /// Receives the Marker concerned and returns nothing, unlike OnMarkerClick, which
            /// returns a bool.
            /// </summary>
            void OnInfoWindowClick(Marker p0);
        }

        [Register("com/amap/api/maps/AMap$OnMapClickListener", "", "")]
        public interface IOnMapClickListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMapLoadedListener", "", "")]
        public interface IOnMapLoadedListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMapLongClickListener", "", "")]
        public interface IOnMapLongClickListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMapPrintScreenListener", "", "")]
        public interface IOnMapPrintScreenListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMapScreenShotListener", "", "")]
        public interface IOnMapScreenShotListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMapTouchListener", "", "")]
        public interface IOnMapTouchListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMarkerClickListener", "", "")]
        public interface IOnMarkerClickListener : IJavaObject
        {
            /// <summary>
            /// Returns a bool to the caller; it is the only listener callback here with a result.
            /// </summary>
            bool OnMarkerClick(Marker p0);
        }

        [Register("com/amap/api/maps/AMap$OnMarkerDragListener", "", "")]
        public interface IOnMarkerDragListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnMyLocationChangeListener", "", "")]
        public interface IOnMyLocationChangeListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnPOIClickListener", "", "")]
        public interface IOnPOIClickListener : IJavaObject { }

        [Register("com/amap/api/maps/AMap$OnPolylineClickListener", "", "")]
        public interface IOnPolylineClickListener : IJavaObject { }
    }
}
