// Stand-in for the generated Com.Renlera.Amap.Mapcore.Interfaces.IAMap binding interface: the members that the
// IAMapInvoker slices in src/ implement (its listener parameters are Com's AMap.IOn...Listener, so it lives in Com).
using Android.Runtime;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Com.Amap.Api.Maps.Model.Particle;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    /// <summary>
    /// The third Register argument names the invoker type. When a Java object implementing this
    /// interface is handed to .NET, the binding wraps it in IAMapInvoker, which carries the JNI
    /// calls for these members.
    /// </summary>
    [Register("com/renlera/amap/mapcore/interfaces/IAMap", "", "Com.Renlera.Amap.Mapcore.Interfaces.IAMapInvoker")]
    public interface IAMap : IJavaObject
    {
        /// <summary>
        /// Each get-only property maps to one Java getter. Properties with both get and set also
        /// need a setter on the invoker.
        /// </summary>
        Projection AMapProjection { get; }
        /// <summary>
        /// Read through getAMapUiSettings with the local reference transferred, so each read wraps
        /// whatever Java returns.
        /// </summary>
        UiSettings AMapUiSettings { get; }
        long NativeMapController { get; }
        int RenderMode { get; set; }
        int SX { get; }
        int SY { get; }
        string SatelliteImageApprovalNumber { get; }
        float ScalePerPixel { get; }
        float SkyHeight { get; }
        bool TouchPoiEnable { get; set; }
        bool TrafficEnabled { get; set; }
        Android.Views.View View { get; }
        string WorldVectorMapLanguage { get; }
        string WorldVectorMapStyle { get; set; }

        void AccelerateNetworkInChinese(bool p0);
        Arc AddArc(ArcOptions p0);
        BuildingOverlay AddBuildingOverlay();
        Circle AddCircle(CircleOptions p0);
        CrossOverlay AddCrossVector(CrossOverlayOptions p0);
        GL3DModel AddGLModel(GL3DModelOptions p0);
        GroundOverlay AddGroundOverlay(GroundOverlayOptions p0);
        HeatMapLayer AddHeatMapLayer(HeatMapLayerOptions p0);
        /// <summary>
        /// Single-marker form. AddMarkers takes a list of options plus a bool and returns a list of
        /// markers.
        /// </summary>
        Marker AddMarker(MarkerOptions p0);
        System.Collections.Generic.IList<Marker> AddMarkers(System.Collections.Generic.IList<MarkerOptions> p0, bool p1);
        MultiPointOverlay AddMultiPointOverlay(MultiPointOverlayOptions p0);
        RouteOverlay AddNaviRouteOverlay();
        NavigateArrow AddNavigateArrow(NavigateArrowOptions p0);
        ParticleOverlay AddParticleOverlay(ParticleOverlayOptions p0);
        Polygon AddPolygon(PolygonOptions p0);
        Polyline AddPolyline(PolylineOptions p0);
        Text AddText(TextOptions p0);
        TileOverlay AddTileOverlay(TileOverlayOptions p0);

        /// <summary>
        /// Each Add...Listener takes the matching nested AMap interface; the interface declares no
        /// Remove counterparts.
        /// </summary>
        void AddOnCameraChangeListener(AMap.IOnCameraChangeListener p0);
        void AddOnIndoorBuildingActiveListener(AMap.IOnIndoorBuildingActiveListener p0);
        void AddOnInfoWindowClickListener(AMap.IOnInfoWindowClickListener p0);
        void AddOnMapClickListener(AMap.IOnMapClickListener p0);
        void AddOnMapLoadedListener(AMap.IOnMapLoadedListener p0);
        void AddOnMapLongClickListener(AMap.IOnMapLongClickListener p0);
        void AddOnMapTouchListener(AMap.IOnMapTouchListener p0);
        void AddOnMarkerClickListener(AMap.IOnMarkerClickListener p0);
        void AddOnMarkerDragListener(AMap.IOnMarkerDragListener p0);
        void AddOnMyLocationChangeListener(AMap.IOnMyLocationChangeListener p0);
        void AddOnPOIClickListener(AMap.IOnPOIClickListener p0);
        void AddOnPolylineClickListener(AMap.IOnPolylineClickListener p0);

        /// <summary>
        /// Three camera forms: the update alone, the update with a callback, and the update with a
        /// long between the update and the callback. The last has the parameter shape of
        /// _JniMarshal_PPLJL_V.
        /// </summary>
        void AnimateCamera(CameraUpdate p0);
        void AnimateCameraWithCallback(CameraUpdate p0, AMap.ICancelableCallback p1);
        void AnimateCameraWithDurationAndCallback(CameraUpdate p0, long p1, AMap.ICancelableCallback p2);
        void SetZoomScaleParam(float p0);
        /// <summary>
        /// Takes and returns nothing, matching the _JniMarshal_PP_V shape.
        /// </summary>
        void StopAnimation();
    }
}
