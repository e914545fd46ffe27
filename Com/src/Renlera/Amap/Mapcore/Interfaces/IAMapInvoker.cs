/*
 * Lets managed code call a Java object that implements com.renlera.amap.mapcore.interfaces.IAMap,
 * and lets Java call back into a managed implementation of the same interface, both through JNI.
 * The constructor checks the handle's class and then keeps a global reference to the object's
 * runtime class in class_ref. Each property or method looks up its JNI method ID against that
 * class on first use and caches it in an id_ field for later calls. In the other direction, static
 * handler getters build one wrapped delegate per Java method and store it in a cb_ field. That
 * delegate points at an n_ function, which finds the managed IAMap behind the Java this reference
 * and forwards the call to it. Dispose releases the class reference and then leaves the rest to
 * the base object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
	[Register("com/renlera/amap/mapcore/interfaces/IAMap", DoNotGenerateAcw = true)]
	internal partial class IAMapInvoker : Java.Lang.Object, IAMap
	{
		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object. It is created in the
		/// constructor and released in Dispose, and every id_ lookup resolves against it, so it
		/// must stay valid for as long as any member is called.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Each static cb_ field holds the delegate handed to JNI for one Java method. Keeping it
		/// in a static field means it is built once and stays reachable; a collected delegate would
		/// leave native code holding a dangling function pointer.
		/// </summary>
		static Delegate cb_getAMapProjection;
		/// <summary>
		/// Each instance id_ field caches one JNI method ID and stays zero until its member is
		/// first used. The suffix after the Java method name spells the parameter types: _Z is a
		/// boolean, _I an int, _F a float, _J a long, arrayB a byte array, and an L..._ segment an
		/// object of the named class.
		/// </summary>
		IntPtr id_getAMapProjection;
		static Delegate cb_getAMapUiSettings;
		IntPtr id_getAMapUiSettings;
		static Delegate cb_getCamerInfo;
		IntPtr id_getCamerInfo;
		static Delegate cb_getCameraAngle;
		IntPtr id_getCameraAngle;
		static Delegate cb_getCameraPosition;
		IntPtr id_getCameraPosition;
		static Delegate cb_getCurrentWorldVectorMapStyle;
		IntPtr id_getCurrentWorldVectorMapStyle;
		static Delegate cb_getGlOverlayMgrPtr;
		IntPtr id_getGlOverlayMgrPtr;
		/// <summary>
		/// A Java property's getter and setter sit together here, and the setter's field carries
		/// its parameter type, so setIndoorEnabled_Z takes one boolean.
		/// </summary>
		static Delegate cb_isIndoorEnabled;
		static Delegate cb_setIndoorEnabled_Z;
		IntPtr id_isIndoorEnabled;
		IntPtr id_setIndoorEnabled_Z;
		static Delegate cb_getInfoWindowAnimationManager;
		IntPtr id_getInfoWindowAnimationManager;
		static Delegate cb_isMaploaded;
		IntPtr id_isMaploaded;
		static Delegate cb_getMainHandler;
		IntPtr id_getMainHandler;
		static Delegate cb_getMapContentApprovalNumber;
		IntPtr id_getMapContentApprovalNumber;
		static Delegate cb_getMapHeight;
		IntPtr id_getMapHeight;
		static Delegate cb_getMapScreenMarkers;
		IntPtr id_getMapScreenMarkers;
		static Delegate cb_getMapTextZIndex;
		static Delegate cb_setMapTextZIndex_I;
		IntPtr id_getMapTextZIndex;
		IntPtr id_setMapTextZIndex_I;
		static Delegate cb_getMapType;
		static Delegate cb_setMapType_I;
		IntPtr id_getMapType;
		IntPtr id_setMapType_I;
		static Delegate cb_getMapWidth;
		IntPtr id_getMapWidth;
		static Delegate cb_getMaxZoomLevel;
		static Delegate cb_setMaxZoomLevel_F;
		IntPtr id_getMaxZoomLevel;
		IntPtr id_setMaxZoomLevel_F;
		static Delegate cb_getMinZoomLevel;
		static Delegate cb_setMinZoomLevel_F;
		IntPtr id_getMinZoomLevel;
		IntPtr id_setMinZoomLevel_F;
		static Delegate cb_getMyLocation;
		IntPtr id_getMyLocation;
		static Delegate cb_isMyLocationEnabled;
		static Delegate cb_setMyLocationEnabled_Z;
		IntPtr id_isMyLocationEnabled;
		IntPtr id_setMyLocationEnabled_Z;
		static Delegate cb_getMyLocationStyle;
		static Delegate cb_setMyLocationStyle_Lcom_amap_api_maps_model_MyLocationStyle_;
		IntPtr id_getMyLocationStyle;
		IntPtr id_setMyLocationStyle_Lcom_amap_api_maps_model_MyLocationStyle_;
		static Delegate cb_getNativeMapController;
		IntPtr id_getNativeMapController;
		static Delegate cb_getRenderMode;
		static Delegate cb_setRenderMode_I;
		IntPtr id_getRenderMode;
		IntPtr id_setRenderMode_I;
		static Delegate cb_getSX;
		IntPtr id_getSX;
		static Delegate cb_getSY;
		IntPtr id_getSY;
		static Delegate cb_getSatelliteImageApprovalNumber;
		IntPtr id_getSatelliteImageApprovalNumber;
		static Delegate cb_getScalePerPixel;
		IntPtr id_getScalePerPixel;
		static Delegate cb_getSkyHeight;
		IntPtr id_getSkyHeight;
		static Delegate cb_isTouchPoiEnable;
		static Delegate cb_setTouchPoiEnable_Z;
		IntPtr id_isTouchPoiEnable;
		IntPtr id_setTouchPoiEnable_Z;
		static Delegate cb_isTrafficEnabled;
		static Delegate cb_setTrafficEnabled_Z;
		IntPtr id_isTrafficEnabled;
		IntPtr id_setTrafficEnabled_Z;
		static Delegate cb_getView;
		IntPtr id_getView;
		static Delegate cb_getWorldVectorMapLanguage;
		IntPtr id_getWorldVectorMapLanguage;
		static Delegate cb_getWorldVectorMapStyle;
		static Delegate cb_setWorldVectorMapStyle_Ljava_lang_String_;
		IntPtr id_getWorldVectorMapStyle;
		IntPtr id_setWorldVectorMapStyle_Ljava_lang_String_;
		/// <summary>
		/// From here on, each cb_/id_ pair stands for one Java operation, such as adding an overlay
		/// or handling a surface event, rather than for a property getter or setter.
		/// </summary>
		static Delegate cb_accelerateNetworkInChinese_Z;
		IntPtr id_accelerateNetworkInChinese_Z;
		static Delegate cb_addArc_Lcom_amap_api_maps_model_ArcOptions_;
		IntPtr id_addArc_Lcom_amap_api_maps_model_ArcOptions_;
		static Delegate cb_addBuildingOverlay;
		IntPtr id_addBuildingOverlay;
		static Delegate cb_addCircle_Lcom_amap_api_maps_model_CircleOptions_;
		IntPtr id_addCircle_Lcom_amap_api_maps_model_CircleOptions_;
		static Delegate cb_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_;
		IntPtr id_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_;
		static Delegate cb_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_;
		IntPtr id_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_;
		static Delegate cb_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_;
		IntPtr id_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_;
		static Delegate cb_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_;
		IntPtr id_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_;
		static Delegate cb_addMarker_Lcom_amap_api_maps_model_MarkerOptions_;
		IntPtr id_addMarker_Lcom_amap_api_maps_model_MarkerOptions_;
		static Delegate cb_addMarkers_Ljava_util_ArrayList_Z;
		IntPtr id_addMarkers_Ljava_util_ArrayList_Z;
		static Delegate cb_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_;
		IntPtr id_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_;
		static Delegate cb_addNaviRouteOverlay;
		IntPtr id_addNaviRouteOverlay;
		static Delegate cb_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_;
		IntPtr id_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_;
		/// <summary>
		/// The add, remove and set listener groups below each take a single listener object of the
		/// named AMap listener type.
		/// </summary>
		static Delegate cb_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		IntPtr id_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		static Delegate cb_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		IntPtr id_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		static Delegate cb_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		IntPtr id_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		static Delegate cb_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		IntPtr id_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		static Delegate cb_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		IntPtr id_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		static Delegate cb_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		IntPtr id_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		static Delegate cb_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		IntPtr id_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		static Delegate cb_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		IntPtr id_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		static Delegate cb_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		IntPtr id_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		static Delegate cb_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		IntPtr id_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		static Delegate cb_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		IntPtr id_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		static Delegate cb_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		IntPtr id_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		static Delegate cb_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_;
		IntPtr id_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_;
		static Delegate cb_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_;
		IntPtr id_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_;
		static Delegate cb_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_;
		IntPtr id_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_;
		static Delegate cb_addText_Lcom_amap_api_maps_model_TextOptions_;
		IntPtr id_addText_Lcom_amap_api_maps_model_TextOptions_;
		static Delegate cb_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_;
		IntPtr id_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_;
		static Delegate cb_animateCamera_Lcom_amap_api_maps_CameraUpdate_;
		IntPtr id_animateCamera_Lcom_amap_api_maps_CameraUpdate_;
		static Delegate cb_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_;
		IntPtr id_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_;
		/// <summary>
		/// Worked reading of a suffix: CameraUpdate_, then J, then CancelableCallback_ means the
		/// method takes a CameraUpdate, a long and a CancelableCallback, in that order.
		/// </summary>
		static Delegate cb_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_;
		IntPtr id_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_;
		/// <summary>
		/// IIII followed by two LatLng segments: four int parameters, then two LatLng objects.
		/// </summary>
		static Delegate cb_calculateZoomToSpanLevel_IIIILcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_;
		IntPtr id_calculateZoomToSpanLevel_IIIILcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_;
		static Delegate cb_canStopMapRender;
		IntPtr id_canStopMapRender;
		/// <summary>
		/// These surface and frame methods take the javax.microedition.khronos GL10 interface; the
		/// trailing II on changeSurface adds two int parameters after it.
		/// </summary>
		static Delegate cb_changeSurface_Ljavax_microedition_khronos_opengles_GL10_II;
		IntPtr id_changeSurface_Ljavax_microedition_khronos_opengles_GL10_II;
		static Delegate cb_checkMapState_Lcom_renlera_amap_api_mapcore_IGLMapState_;
		IntPtr id_checkMapState_Lcom_renlera_amap_api_mapcore_IGLMapState_;
		static Delegate cb_clear;
		IntPtr id_clear;
		static Delegate cb_clear_Z;
		IntPtr id_clear_Z;
		static Delegate cb_createGLOverlay_I;
		IntPtr id_createGLOverlay_I;
		static Delegate cb_createSurface_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
		IntPtr id_createSurface_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
		static Delegate cb_destroy;
		IntPtr id_destroy;
		static Delegate cb_destroySurface_I;
		IntPtr id_destroySurface_I;
		static Delegate cb_drawFrame_Ljavax_microedition_khronos_opengles_GL10_;
		IntPtr id_drawFrame_Ljavax_microedition_khronos_opengles_GL10_;
		/// <summary>
		/// arrayL...DPoint_ marks a single parameter that is an array of DPoint objects.
		/// </summary>
		static Delegate cb_getLatLngRect_arrayLcom_renlera_amap_mapcore_DPoint_;
		IntPtr id_getLatLngRect_arrayLcom_renlera_amap_mapcore_DPoint_;
		static Delegate cb_getMapPrintScreen_Lcom_amap_api_maps_AMap_onMapPrintScreenListener_;
		IntPtr id_getMapPrintScreen_Lcom_amap_api_maps_AMap_onMapPrintScreenListener_;
		static Delegate cb_getMapScreenShot_Lcom_amap_api_maps_AMap_OnMapScreenShotListener_;
		IntPtr id_getMapScreenShot_Lcom_amap_api_maps_AMap_OnMapScreenShotListener_;
		static Delegate cb_getProjectionMatrix;
		IntPtr id_getProjectionMatrix;
		static Delegate cb_getViewMatrix;
		IntPtr id_getViewMatrix;
		static Delegate cb_getZoomToSpanLevel_Lcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_;
		IntPtr id_getZoomToSpanLevel_Lcom_amap_api_maps_model_LatLng_Lcom_amap_api_maps_model_LatLng_;
		static Delegate cb_loadWorldVectorMap_Z;
		IntPtr id_loadWorldVectorMap_Z;
		static Delegate cb_moveCamera_Lcom_amap_api_maps_CameraUpdate_;
		IntPtr id_moveCamera_Lcom_amap_api_maps_CameraUpdate_;
		static Delegate cb_onActivityPause;
		IntPtr id_onActivityPause;
		static Delegate cb_onActivityResume;
		IntPtr id_onActivityResume;
		static Delegate cb_onChangeFinish;
		IntPtr id_onChangeFinish;
		static Delegate cb_onFling;
		IntPtr id_onFling;
		/// <summary>
		/// IarrayB: an int followed by a byte array.
		/// </summary>
		static Delegate cb_onIndoorBuildingActivity_IarrayB;
		IntPtr id_onIndoorBuildingActivity_IarrayB;
		static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;
		IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;
		static Delegate cb_queueEvent_Ljava_lang_Runnable_;
		IntPtr id_queueEvent_Ljava_lang_Runnable_;
		static Delegate cb_reloadMap;
		IntPtr id_reloadMap;
		static Delegate cb_removeOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		IntPtr id_removeOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		static Delegate cb_removeOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		IntPtr id_removeOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		static Delegate cb_removeOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		IntPtr id_removeOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		static Delegate cb_removeOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		IntPtr id_removeOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		static Delegate cb_removeOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		IntPtr id_removeOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		static Delegate cb_removeOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		IntPtr id_removeOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		static Delegate cb_removeOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		IntPtr id_removeOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		static Delegate cb_removeOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		IntPtr id_removeOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		static Delegate cb_removeOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		IntPtr id_removeOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		static Delegate cb_removeOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		IntPtr id_removeOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		static Delegate cb_removeOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		IntPtr id_removeOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		static Delegate cb_removeOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		IntPtr id_removeOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		static Delegate cb_removecache;
		IntPtr id_removecache;
		static Delegate cb_removecache_Lcom_amap_api_maps_AMap_OnCacheRemoveListener_;
		IntPtr id_removecache_Lcom_amap_api_maps_AMap_OnCacheRemoveListener_;
		static Delegate cb_renderSurface_Ljavax_microedition_khronos_opengles_GL10_;
		IntPtr id_renderSurface_Ljavax_microedition_khronos_opengles_GL10_;
		static Delegate cb_requestRender;
		IntPtr id_requestRender;
		static Delegate cb_resetMinMaxZoomPreference;
		IntPtr id_resetMinMaxZoomPreference;
		static Delegate cb_resetRenderTime;
		IntPtr id_resetRenderTime;
		static Delegate cb_set3DBuildingEnabled_Z;
		IntPtr id_set3DBuildingEnabled_Z;
		static Delegate cb_setAMapGestureListener_Lcom_amap_api_maps_model_AMapGestureListener_;
		IntPtr id_setAMapGestureListener_Lcom_amap_api_maps_model_AMapGestureListener_;
		static Delegate cb_setCenterToPixel_II;
		IntPtr id_setCenterToPixel_II;
		static Delegate cb_setConstructingRoadEnable_Z;
		IntPtr id_setConstructingRoadEnable_Z;
		static Delegate cb_setCustomMapStyle_Lcom_amap_api_maps_model_CustomMapStyleOptions_;
		IntPtr id_setCustomMapStyle_Lcom_amap_api_maps_model_CustomMapStyleOptions_;
		static Delegate cb_setCustomMapStyleID_Ljava_lang_String_;
		IntPtr id_setCustomMapStyleID_Ljava_lang_String_;
		static Delegate cb_setCustomMapStylePath_Ljava_lang_String_;
		IntPtr id_setCustomMapStylePath_Ljava_lang_String_;
		static Delegate cb_setCustomRenderer_Lcom_amap_api_maps_CustomRenderer_;
		IntPtr id_setCustomRenderer_Lcom_amap_api_maps_CustomRenderer_;
		static Delegate cb_setCustomTextureResourcePath_Ljava_lang_String_;
		IntPtr id_setCustomTextureResourcePath_Ljava_lang_String_;
		static Delegate cb_setIndoorBuildingInfo_Lcom_amap_api_maps_model_IndoorBuildingInfo_;
		IntPtr id_setIndoorBuildingInfo_Lcom_amap_api_maps_model_IndoorBuildingInfo_;
		static Delegate cb_setInfoWindowAdapter_Lcom_amap_api_maps_AMap_CommonInfoWindowAdapter_;
		IntPtr id_setInfoWindowAdapter_Lcom_amap_api_maps_AMap_CommonInfoWindowAdapter_;
		static Delegate cb_setInfoWindowAdapter_Lcom_amap_api_maps_AMap_InfoWindowAdapter_;
		IntPtr id_setInfoWindowAdapter_Lcom_amap_api_maps_AMap_InfoWindowAdapter_;
		static Delegate cb_setLoadOfflineData_Z;
		IntPtr id_setLoadOfflineData_Z;
		static Delegate cb_setLocationSource_Lcom_amap_api_maps_LocationSource_;
		IntPtr id_setLocationSource_Lcom_amap_api_maps_LocationSource_;
		static Delegate cb_setMapCustomEnable_Z;
		IntPtr id_setMapCustomEnable_Z;
		static Delegate cb_setMapLanguage_Ljava_lang_String_;
		IntPtr id_setMapLanguage_Ljava_lang_String_;
		static Delegate cb_setMapStatusLimits_Lcom_amap_api_maps_model_LatLngBounds_;
		IntPtr id_setMapStatusLimits_Lcom_amap_api_maps_model_LatLngBounds_;
		static Delegate cb_setMapTextEnable_Z;
		IntPtr id_setMapTextEnable_Z;
		/// <summary>
		/// IIIIIJ: five int parameters, then one long.
		/// </summary>
		static Delegate cb_setMaskLayerParams_IIIIIJ;
		IntPtr id_setMaskLayerParams_IIIIIJ;
		static Delegate cb_setMyLocationRotateAngle_F;
		IntPtr id_setMyLocationRotateAngle_F;
		static Delegate cb_setMyLocationType_I;
		IntPtr id_setMyLocationType_I;
		/// <summary>
		/// ZII: a boolean followed by two ints.
		/// </summary>
		static Delegate cb_setNaviLabelEnable_ZII;
		IntPtr id_setNaviLabelEnable_ZII;
		static Delegate cb_setOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		IntPtr id_setOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
		static Delegate cb_setOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		IntPtr id_setOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
		static Delegate cb_setOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		IntPtr id_setOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
		static Delegate cb_setOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		IntPtr id_setOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
		static Delegate cb_setOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		IntPtr id_setOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
		static Delegate cb_setOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		IntPtr id_setOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
		static Delegate cb_setOnMaploadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		IntPtr id_setOnMaploadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
		static Delegate cb_setOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		IntPtr id_setOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
		static Delegate cb_setOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		IntPtr id_setOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		static Delegate cb_setOnMultiPointClickListener_Lcom_amap_api_maps_AMap_OnMultiPointClickListener_;
		IntPtr id_setOnMultiPointClickListener_Lcom_amap_api_maps_AMap_OnMultiPointClickListener_;
		static Delegate cb_setOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		IntPtr id_setOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		static Delegate cb_setOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		IntPtr id_setOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		static Delegate cb_setOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		IntPtr id_setOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		static Delegate cb_setRenderFps_I;
		IntPtr id_setRenderFps_I;
		static Delegate cb_setRoadArrowEnable_Z;
		IntPtr id_setRoadArrowEnable_Z;
		static Delegate cb_setRunLowFrame_Z;
		IntPtr id_setRunLowFrame_Z;
		/// <summary>
		/// The only parameter here is a byte array.
		/// </summary>
		static Delegate cb_setTrafficStyleWithTextureData_arrayB;
		IntPtr id_setTrafficStyleWithTextureData_arrayB;
		static Delegate cb_setVisibilityEx_I;
		IntPtr id_setVisibilityEx_I;
		static Delegate cb_setZOrderOnTop_Z;
		IntPtr id_setZOrderOnTop_Z;
		static Delegate cb_setZoomScaleParam_F;
		IntPtr id_setZoomScaleParam_F;
		static Delegate cb_stopAnimation;
		/// <summary>
		/// stopAnimation takes no arguments, so its fields carry no type suffix.
		/// </summary>
		IntPtr id_stopAnimation;

		/// <summary>
		/// Handle of the Java interface type as recorded in _members. Validate tests incoming
		/// objects against this, whereas the instance members resolve their calls against
		/// class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into an IAMap. An existing managed peer for that Java object is
		/// returned if there is one, otherwise a wrapper is made; transfer says whether the
		/// caller's reference is handed over or left with the caller.
		/// </summary>
		public static IAMap GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IAMap>(handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// Java interface is rejected before any wrapper state or global reference exists.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			// The exception message names the handle's actual Java class, which shows the caller
			// what was passed instead of an IAMap.
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.renlera.amap.mapcore.interfaces.IAMap'.");
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			// A zero class_ref means it was never created or has already been freed.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			// Zeroing it after the delete makes a repeated Dispose skip DeleteGlobalRef instead of
			// freeing the same global reference twice.
			class_ref = IntPtr.Zero;
			// The reference to the wrapped Java object itself is released by the base class.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Because Validate is evaluated in the base call, a wrong-type handle throws
		/// InvalidCastException before the constructor body takes any reference.
		/// </summary>
		public IAMapInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. Promoting it to a global reference lets the id_ lookups and ThresholdClass
			// use it across calls and threads, and the local one is deleted at once so it does not
			// occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		/// <summary>
		/// Builds the callback for Java's getAMapProjection on first use by wrapping
		/// n_GetAMapProjection with JNINativeWrapper.CreateDelegate and caching it in
		/// cb_getAMapProjection. Later calls return that same delegate.
		/// </summary>
		static Delegate GetGetAMapProjectionHandler()
		{
			if (cb_getAMapProjection == null)
				cb_getAMapProjection = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAMapProjection));
			return cb_getAMapProjection;
		}

		/// <summary>
		/// Entry point reached when Java calls getAMapProjection on an object whose implementation
		/// is managed; jnienv is the JNI environment and native__this is the Java this reference.
		/// </summary>
		static IntPtr n_GetAMapProjection(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the JNI caller; taking ownership
			// would let the managed side delete a reference it did not create.
			var __this = Java.Lang.Object.GetObject<IAMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The projection goes back as a new local reference, which the Java caller receives as
			// the method's return value.
			return JNIEnv.ToLocalJniHandle(__this.AMapProjection);
		}

		/// <summary>
		/// Reads the projection by calling Java getAMapProjection on the wrapped object.
		/// </summary>
		public Com.Amap.Api.Maps.Projection AMapProjection {
			get {
				// The method ID is looked up only while the cached value is zero, so the name and
				// descriptor are resolved once per instance. The descriptor means no parameters
				// and a com.amap.api.maps.Projection result.
				if (id_getAMapProjection == IntPtr.Zero)
					id_getAMapProjection = JNIEnv.GetMethodID(class_ref, "getAMapProjection", "()Lcom/amap/api/maps/Projection;");
				// CallObjectMethod yields a local reference, and TransferLocalRef gives ownership
				// of it to the returned wrapper, so it is neither leaked nor deleted twice.
				return Java.Lang.Object.GetObject<Com.Amap.Api.Maps.Projection>(JNIEnv.CallObjectMethod(Handle, id_getAMapProjection), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy pattern as GetGetAMapProjectionHandler, this time caching the callback for
		/// getAMapUiSettings in cb_getAMapUiSettings.
		/// </summary>
		static Delegate GetGetAMapUiSettingsHandler()
		{
			if (cb_getAMapUiSettings == null)
				cb_getAMapUiSettings = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAMapUiSettings));
			return cb_getAMapUiSettings;
		}

		/// <summary>
		/// Forwards Java's getAMapUiSettings to the managed implementation's AMapUiSettings and
		/// returns the result as a local reference, under the same ownership rules as
		/// n_GetAMapProjection.
		/// </summary>
		static IntPtr n_GetAMapUiSettings(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IAMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.AMapUiSettings);
		}
	}
}
