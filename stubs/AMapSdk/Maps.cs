// Stand-in for the AMap 3D map Java SDK classes that the Com binding names but does not hold
// (Com.Amap.Api.Maps: AMapOptions, UiSettings, CameraUpdate, Projection; Com.Amap.Api.Maps.Model.*;
// Com.Renlera.* engine interfaces). No map engine behind them: options objects keep what they are given,
// overlay objects are plain wrappers returned by the (JVM-less) binding calls.
using System;
using System.Runtime.CompilerServices;
using Android.Graphics;
using Android.Runtime;
using Com.Amap.Api.Maps.Model;

[assembly: InternalsVisibleTo("Com")]

namespace Com.Amap.Api.Maps
{
    [Register("com/amap/api/maps/AMapOptions", DoNotGenerateAcw = true)]
    public class AMapOptions : Java.Lang.Object
    {
        public CameraPosition Camera { get; private set; }

        public AMapOptions InvokeCamera(CameraPosition camera)
        {
            Camera = camera;
            return this;
        }
    }

    [Register("com/amap/api/maps/UiSettings", DoNotGenerateAcw = true)]
    public sealed class UiSettings : Java.Lang.Object
    {
        internal UiSettings() { }
        internal UiSettings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The two flags are only stored, so no compass or location button is shown or hidden,
        /// whereas setting them on the SDK's UiSettings changes the controls on the map.
        /// </summary>
        public bool CompassEnabled { get; set; }
        public bool MyLocationButtonEnabled { get; set; }
    }

    [Register("com/amap/api/maps/CameraUpdate", DoNotGenerateAcw = true)]
    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/maps/Projection", DoNotGenerateAcw = true)]
    public class Projection : Java.Lang.Object
    {
        protected Projection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.Amap.Api.Maps.Model
{
    [Register("com/amap/api/maps/model/LatLng", DoNotGenerateAcw = true)]
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        internal LatLng(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() => $"lat/lng: ({Latitude},{Longitude})";
    }

    [Register("com/amap/api/maps/model/CameraPosition", DoNotGenerateAcw = true)]
    public sealed class CameraPosition : Java.Lang.Object
    {
        /// <summary>
        /// The tilt and bearing arguments are dropped and no property holds them, unlike the SDK's
        /// CameraPosition, which keeps target, zoom, tilt and bearing as its four fields.
        /// </summary>
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; }

        public LatLng Target { get; }
        public float Zoom { get; }
    }

    [Register("com/amap/api/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        /// <summary>
        /// The bitmap is not kept, so the descriptor carries no image, unlike the SDK's
        /// BitmapDescriptor, which holds the bitmap it was made from.
        /// </summary>
        internal BitmapDescriptor(Bitmap bitmap) { }
    }

    [Register("com/amap/api/maps/model/BitmapDescriptorFactory", DoNotGenerateAcw = true)]
    public sealed class BitmapDescriptorFactory : Java.Lang.Object
    {
        public static BitmapDescriptor FromBitmap(Bitmap bitmap) => new BitmapDescriptor(bitmap);
    }

    [Register("com/amap/api/maps/model/MyLocationStyle", DoNotGenerateAcw = true)]
    public class MyLocationStyle : Java.Lang.Object
    {
        // No location layer to draw: settings are accepted and returned for chaining.
        public MyLocationStyle InvokeInterval(long interval) => this;
        public MyLocationStyle InvokeMyLocationType(int type) => this;
        public MyLocationStyle ShowMyLocation(bool show) => this;
    }

    [Register("com/amap/api/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }

        public MarkerOptions InvokePosition(LatLng position) { Position = position; return this; }
        public MarkerOptions InvokeTitle(string title) { Title = title; return this; }
        public MarkerOptions InvokeSnippet(string snippet) { Snippet = snippet; return this; }
        /// <summary>
        /// The icon, flat and draggable settings are thrown away and only position, title and
        /// snippet are kept, whereas the SDK's MarkerOptions stores each of these settings.
        /// </summary>
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) => this;
        public MarkerOptions SetFlat(bool flat) => this;
        public MarkerOptions Draggable(bool draggable) => this;
    }

    [Register("com/amap/api/maps/model/Marker", DoNotGenerateAcw = true)]
    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) { Options = options; }
        protected Marker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public MarkerOptions Options { get; }
        public bool Clickable { get; set; }

        // No map screen: the info window is not drawn.
        public void ShowInfoWindow() { }
    }

    [Register("com/amap/api/maps/model/PolylineOptions", DoNotGenerateAcw = true)]
    public sealed class PolylineOptions : Java.Lang.Object
    {
        /// <summary>
        /// Points, width and color are all ignored and the options stay empty, unlike the SDK's
        /// PolylineOptions, which keeps them for the line it draws.
        /// </summary>
        public PolylineOptions AddAll(Java.Lang.IIterable points) => this;
        public PolylineOptions InvokeWidth(float width) => this;
        public PolylineOptions InvokeColor(int color) => this;
    }

    [Register("com/amap/api/maps/model/Polyline", DoNotGenerateAcw = true)]
    public class Polyline : Java.Lang.Object { protected Polyline(IntPtr r, JniHandleOwnership t) : base(r, t) { } }

    [Register("com/amap/api/maps/model/CrossOverlay", DoNotGenerateAcw = true)]
    public class CrossOverlay : Java.Lang.Object
    {
        protected CrossOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { }

        [Register("com/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener", "", "")]
        public interface IGenerateCrossImageListener : IJavaObject { }

        [Register("com/amap/api/maps/model/CrossOverlay$OnCrossVectorUpdateListener", "", "")]
        public interface IOnCrossVectorUpdateListener : IJavaObject { }
    }

    // Overlays the map would return: wrappers only.
    [Register("com/amap/api/maps/model/Arc", DoNotGenerateAcw = true)]
    public sealed class Arc : Java.Lang.Object { internal Arc(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/BuildingOverlay", DoNotGenerateAcw = true)]
    public class BuildingOverlay : Java.Lang.Object { protected BuildingOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/Circle", DoNotGenerateAcw = true)]
    public sealed class Circle : Java.Lang.Object { internal Circle(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/GL3DModel", DoNotGenerateAcw = true)]
    public class GL3DModel : Java.Lang.Object { protected GL3DModel(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/GroundOverlay", DoNotGenerateAcw = true)]
    public sealed class GroundOverlay : Java.Lang.Object { internal GroundOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/HeatMapLayer", DoNotGenerateAcw = true)]
    public class HeatMapLayer : Java.Lang.Object { protected HeatMapLayer(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/MultiPointOverlay", DoNotGenerateAcw = true)]
    public class MultiPointOverlay : Java.Lang.Object { protected MultiPointOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/NavigateArrow", DoNotGenerateAcw = true)]
    public sealed class NavigateArrow : Java.Lang.Object { internal NavigateArrow(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/Polygon", DoNotGenerateAcw = true)]
    public sealed class Polygon : Java.Lang.Object { internal Polygon(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/RouteOverlay", DoNotGenerateAcw = true)]
    public class RouteOverlay : Java.Lang.Object { protected RouteOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/Text", DoNotGenerateAcw = true)]
    public sealed class Text : Java.Lang.Object { internal Text(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/TileOverlay", DoNotGenerateAcw = true)]
    public sealed class TileOverlay : Java.Lang.Object { internal TileOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }

    // Option objects Com only passes through.
    [Register("com/amap/api/maps/model/ArcOptions", DoNotGenerateAcw = true)] public sealed class ArcOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/CircleOptions", DoNotGenerateAcw = true)] public sealed class CircleOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/CrossOverlayOptions", DoNotGenerateAcw = true)] public class CrossOverlayOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/GL3DModelOptions", DoNotGenerateAcw = true)] public class GL3DModelOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/GroundOverlayOptions", DoNotGenerateAcw = true)] public sealed class GroundOverlayOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/HeatMapLayerOptions", DoNotGenerateAcw = true)] public class HeatMapLayerOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/MultiPointOverlayOptions", DoNotGenerateAcw = true)] public class MultiPointOverlayOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/NavigateArrowOptions", DoNotGenerateAcw = true)] public sealed class NavigateArrowOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/PolygonOptions", DoNotGenerateAcw = true)] public sealed class PolygonOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/TextOptions", DoNotGenerateAcw = true)] public sealed class TextOptions : Java.Lang.Object { }
    [Register("com/amap/api/maps/model/TileOverlayOptions", DoNotGenerateAcw = true)] public sealed class TileOverlayOptions : Java.Lang.Object { }
}

namespace Com.Amap.Api.Maps.Model.Particle
{
    [Register("com/amap/api/maps/model/particle/ParticleOverlay", DoNotGenerateAcw = true)]
    public class ParticleOverlay : Java.Lang.Object { protected ParticleOverlay(IntPtr r, JniHandleOwnership t) : base(r, t) { } }
    [Register("com/amap/api/maps/model/particle/ParticleOverlayOptions", DoNotGenerateAcw = true)]
    public class ParticleOverlayOptions : Java.Lang.Object { }
}

namespace Com.Renlera.Amap.Mapcore
{
    [Register("com/renlera/amap/mapcore/IPoint", "", "")]
    public interface IPoint : IJavaObject { }
}

namespace Com.Renlera.AE.Gmap.Gloverlay
{
    [Register("com/renlera/ae/gmap/gloverlay/AVectorCrossAttr", DoNotGenerateAcw = true)]
    public class AVectorCrossAttr : Java.Lang.Object { }
}

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    [Register("com/renlera/amap/mapcore/interfaces/ICrossVectorOverlay", "", "Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlayInvoker")]
    public interface ICrossVectorOverlay : IJavaObject
    {
        void Remove();
        void SetAttribute(AE.Gmap.Gloverlay.AVectorCrossAttr p0);
        int SetData(byte[] p0);
        void SetGenerateCrossImageListener(CrossOverlay.IGenerateCrossImageListener p0);
        void SetImageMode(bool p0);
        void SetOnCrossVectorUpdateListener(CrossOverlay.IOnCrossVectorUpdateListener p0);
        void SetVisible(bool p0);
    }
}
