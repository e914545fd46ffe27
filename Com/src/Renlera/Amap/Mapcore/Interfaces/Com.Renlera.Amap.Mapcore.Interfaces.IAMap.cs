/*
 * Connects the IAMap Java interface to managed code in both directions. Managed callers use the
 * public methods. Each one looks up its JNI method ID on first use, packs its arguments into a
 * stack-allocated JValue array, calls through JNIEnv on this object's Handle and wraps any
 * returned local reference. Java callers reach a managed implementation through the static n_
 * methods. Their delegates are built lazily by the Get...Handler methods and cached in cb_ fields.
 * Each Register attribute ties a Java method name and JNI signature to one handler. Every
 * method-ID lookup goes through class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Renlera.Amap.Mapcore.Interfaces;

// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']"
internal partial class IAMapInvoker : global::Java.Lang.Object, global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap {
#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate that the Android runtime binds to the Java addHeatMapLayer method. This
	/// method is the one named by the third argument of the Register attribute on AddHeatMapLayer
	/// below.
	/// </summary>
	static Delegate GetAddHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_Handler ()
	{
		// Null means the delegate has not been built yet. The cast to _JniMarshal_PPL_L has to
		// match the shape of n_AddHeatMapLayer exactly: three IntPtr parameters and an IntPtr
		// result.
		if (cb_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_ == null)
			cb_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_);
		// Because the delegate lives in a static field, every later request returns the same
		// instance. It also stays reachable for as long as Java may call through it.
		return cb_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_;
	}

	/// <summary>
	/// Runs when Java calls addHeatMapLayer on an object backed by managed code. jnienv is the
	/// calling thread's JNI environment, native__this is the Java receiver and native_p0 is the
	/// options argument. The IntPtr result is the JNI reference Java gets back.
	/// </summary>
	static IntPtr n_AddHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// DoNotTransfer leaves ownership of native__this with the Java caller, so this wrapper
		// takes on no duty to release it. The trailing '!' only silences the nullability warning
		// and adds no runtime check.
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The options handle is borrowed in the same way. p0 keeps its nullable type even though
		// the '!' suppresses the warning.
		Com.Amap.Api.Maps.Model.HeatMapLayerOptions? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.Model.HeatMapLayerOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// Dispatches to the managed implementation. ToLocalJniHandle then turns the returned
		// HeatMapLayer wrapper into a local reference, which Java receives as the call's return
		// value.
		return JNIEnv.ToLocalJniHandle (__this.AddHeatMapLayer (p0));
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addHeatMapLayer' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.HeatMapLayerOptions']]"
	[Register ("addHeatMapLayer", "(Lcom/amap/api/maps/model/HeatMapLayerOptions;)Lcom/amap/api/maps/model/HeatMapLayer;", "GetAddHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_Handler")]
	public unsafe global::Com.Amap.Api.Maps.Model.HeatMapLayer? AddHeatMapLayer (global::Com.Amap.Api.Maps.Model.HeatMapLayerOptions? p0)
	{
		// Looks up the method ID by name and signature once. On the first call the field is
		// IntPtr.Zero, so GetMethodID fills it; every later call skips the lookup. The signature
		// means one HeatMapLayerOptions argument and a HeatMapLayer result, and it must match the
		// Java declaration exactly.
		if (id_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_ == IntPtr.Zero)
			id_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_ = JNIEnv.GetMethodID (class_ref, "addHeatMapLayer", "(Lcom/amap/api/maps/model/HeatMapLayerOptions;)Lcom/amap/api/maps/model/HeatMapLayer;");
		// Holds one JValue slot per Java parameter. Stack allocation means the array vanishes when
		// the method returns, so nothing needs freeing.
		JValue* __args = stackalloc JValue [1];
		// A null p0 is sent as IntPtr.Zero, which Java sees as null. Otherwise the cast to
		// Java.Lang.Object exposes the Handle of the wrapped Java instance. That handle is
		// borrowed, not a new reference, so nothing is deleted afterwards.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// TransferLocalRef gives the local reference returned by CallObjectMethod to GetObject.
		// From then on the wrapper owns that reference, so this method must not delete it.
		global::Com.Amap.Api.Maps.Model.HeatMapLayer? __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapLayer> (JNIEnv.CallObjectMethod  (Handle, id_addHeatMapLayer_Lcom_amap_api_maps_model_HeatMapLayerOptions_, __args), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addMarker, following the same lazy pattern as
	/// the heat-map handler above.
	/// </summary>
	static Delegate GetAddMarker_Lcom_amap_api_maps_model_MarkerOptions_Handler ()
	{
		// The delegate type has to agree with n_AddMarker's parameter list and IntPtr return. A
		// mismatch would surface only when the delegate is created or invoked.
		if (cb_addMarker_Lcom_amap_api_maps_model_MarkerOptions_ == null)
			cb_addMarker_Lcom_amap_api_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddMarker_Lcom_amap_api_maps_model_MarkerOptions_);
		return cb_addMarker_Lcom_amap_api_maps_model_MarkerOptions_;
	}

	/// <summary>
	/// Handles Java-originated addMarker calls by forwarding them to the managed IAMap
	/// implementation behind native__this.
	/// </summary>
	static IntPtr n_AddMarker_Lcom_amap_api_maps_model_MarkerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// The receiver reference belongs to the Java caller for the duration of the call.
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The MarkerOptions handle is borrowed in the same way; no reference is created or
		// released here.
		Com.Amap.Api.Maps.Model.MarkerOptions? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.Model.MarkerOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The Marker returned by the managed implementation goes back to Java as a local
		// reference.
		return JNIEnv.ToLocalJniHandle (__this.AddMarker (p0));
	}
#pragma warning restore 0169
	/// <summary>
	/// Zero until the first AddMarker call; after that it holds the cached method ID.
	/// </summary>
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMarker' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.MarkerOptions']]"
	[Register ("addMarker", "(Lcom/amap/api/maps/model/MarkerOptions;)Lcom/amap/api/maps/model/Marker;", "GetAddMarker_Lcom_amap_api_maps_model_MarkerOptions_Handler")]
	public unsafe global::Com.Amap.Api.Maps.Model.Marker? AddMarker (global::Com.Amap.Api.Maps.Model.MarkerOptions? p0)
	{
		// The JNI signature names MarkerOptions as the only parameter and Marker as the result.
		// GetMethodID resolves it against class_ref.
		if (id_addMarker_Lcom_amap_api_maps_model_MarkerOptions_ == IntPtr.Zero)
			id_addMarker_Lcom_amap_api_maps_model_MarkerOptions_ = JNIEnv.GetMethodID (class_ref, "addMarker", "(Lcom/amap/api/maps/model/MarkerOptions;)Lcom/amap/api/maps/model/Marker;");
		JValue* __args = stackalloc JValue [1];
		// Passes null through as a zero handle; any other value is passed as the existing handle
		// of the Java object.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// The Marker wrapper takes ownership of the returned local reference.
		global::Com.Amap.Api.Maps.Model.Marker? __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Marker> (JNIEnv.CallObjectMethod  (Handle, id_addMarker_Lcom_amap_api_maps_model_MarkerOptions_, __args), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// The bool parameter of addMarkers changes the delegate shape to _JniMarshal_PPLZ_L: one
	/// reference plus one boolean, returning a reference.
	/// </summary>
	static Delegate GetAddMarkers_Ljava_util_ArrayList_ZHandler ()
	{
		if (cb_addMarkers_Ljava_util_ArrayList_Z == null)
			cb_addMarkers_Ljava_util_ArrayList_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_AddMarkers_Ljava_util_ArrayList_Z);
		return cb_addMarkers_Ljava_util_ArrayList_Z;
	}

	/// <summary>
	/// p1 arrives as a plain bool because a JNI boolean ('Z') is passed by value rather than as a
	/// reference.
	/// </summary>
	static IntPtr n_AddMarkers_Ljava_util_ArrayList_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// FromJniHandle presents the caller's Java ArrayList as an IList of MarkerOptions.
		// DoNotTransfer applies because the list remains the caller's.
		global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.MarkerOptions>? p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.MarkerOptions>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The managed result list is turned into a Java list and handed back as a local reference.
		return global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.Marker>.ToLocalJniHandle (__this.AddMarkers (p0, p1));
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMarkers' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList&lt;com.amap.api.maps.model.MarkerOptions&gt;'] and parameter[2][@type='boolean']]"
	[Register ("addMarkers", "(Ljava/util/ArrayList;Z)Ljava/util/ArrayList;", "GetAddMarkers_Ljava_util_ArrayList_ZHandler")]
	public unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.Marker>? AddMarkers (global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.MarkerOptions>? p0, bool p1)
	{
		// The signature uses the raw java/util/ArrayList type for both the parameter and the
		// result. Element types do not appear in JNI signatures, so they are fixed only by the
		// JavaList type arguments.
		if (id_addMarkers_Ljava_util_ArrayList_Z == IntPtr.Zero)
			id_addMarkers_Ljava_util_ArrayList_Z = JNIEnv.GetMethodID (class_ref, "addMarkers", "(Ljava/util/ArrayList;Z)Ljava/util/ArrayList;");
		// Unlike the single-object methods, the list argument needs a Java list built from p0.
		// That produces a new local reference owned by this method.
		IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.MarkerOptions>.ToLocalJniHandle (p0);
		// Two slots, filled in the order of the Java parameters: the list first, then the boolean.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		// p1 is stored as a JNI boolean value.
		__args [1] = new JValue (p1);
		// TransferLocalRef gives the returned list reference to the JavaList wrapper, which then
		// owns it.
		global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.Marker>? __ret = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.Marker>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_addMarkers_Ljava_util_ArrayList_Z, __args), JniHandleOwnership.TransferLocalRef);
		// Releases the local reference created for the argument list. This runs only after Java
		// has returned and the result has been wrapped, so the result no longer depends on it.
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addMultiPointOverlay.
	/// </summary>
	static Delegate GetAddMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_Handler ()
	{
		if (cb_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_ == null)
			cb_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_);
		return cb_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_;
	}

	/// <summary>
	/// Converts the receiver and the options handle, then forwards to the managed
	/// AddMultiPointOverlay.
	/// </summary>
	static IntPtr n_AddMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The options handle remains owned by Java.
		Com.Amap.Api.Maps.Model.MultiPointOverlayOptions? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.Model.MultiPointOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The returned overlay wrapper is handed back to Java as a local reference.
		return JNIEnv.ToLocalJniHandle (__this.AddMultiPointOverlay (p0));
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addMultiPointOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.MultiPointOverlayOptions']]"
	[Register ("addMultiPointOverlay", "(Lcom/amap/api/maps/model/MultiPointOverlayOptions;)Lcom/amap/api/maps/model/MultiPointOverlay;", "GetAddMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_Handler")]
	public unsafe global::Com.Amap.Api.Maps.Model.MultiPointOverlay? AddMultiPointOverlay (global::Com.Amap.Api.Maps.Model.MultiPointOverlayOptions? p0)
	{
		// The method ID is resolved once, using the MultiPointOverlayOptions-to-MultiPointOverlay
		// signature.
		if (id_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_ == IntPtr.Zero)
			id_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "addMultiPointOverlay", "(Lcom/amap/api/maps/model/MultiPointOverlayOptions;)Lcom/amap/api/maps/model/MultiPointOverlay;");
		JValue* __args = stackalloc JValue [1];
		// A null options object is sent as a zero handle; any other value is sent as its existing
		// Java handle.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// The MultiPointOverlay wrapper takes over the returned local reference.
		global::Com.Amap.Api.Maps.Model.MultiPointOverlay? __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.MultiPointOverlay> (JNIEnv.CallObjectMethod  (Handle, id_addMultiPointOverlay_Lcom_amap_api_maps_model_MultiPointOverlayOptions_, __args), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// addNaviRouteOverlay has no Java parameters, so its delegate type is _JniMarshal_PP_L: only
	/// the environment and the receiver, returning a reference.
	/// </summary>
	static Delegate GetAddNaviRouteOverlayHandler ()
	{
		if (cb_addNaviRouteOverlay == null)
			cb_addNaviRouteOverlay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AddNaviRouteOverlay);
		return cb_addNaviRouteOverlay;
	}

	/// <summary>
	/// Receives no arguments beyond jnienv and native__this.
	/// </summary>
	static IntPtr n_AddNaviRouteOverlay (IntPtr jnienv, IntPtr native__this)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The RouteOverlay produced by the managed implementation goes back to Java as a local
		// reference.
		return JNIEnv.ToLocalJniHandle (__this.AddNaviRouteOverlay ());
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addNaviRouteOverlay' and count(parameter)=0]"
	[Register ("addNaviRouteOverlay", "()Lcom/amap/api/maps/model/RouteOverlay;", "GetAddNaviRouteOverlayHandler")]
	public unsafe global::Com.Amap.Api.Maps.Model.RouteOverlay? AddNaviRouteOverlay ()
	{
		// "()" in the signature marks an empty parameter list, and RouteOverlay is the result
		// type.
		if (id_addNaviRouteOverlay == IntPtr.Zero)
			id_addNaviRouteOverlay = JNIEnv.GetMethodID (class_ref, "addNaviRouteOverlay", "()Lcom/amap/api/maps/model/RouteOverlay;");
		// With no arguments there is no JValue array, and CallObjectMethod is called with only the
		// handle and method ID. The result is wrapped with TransferLocalRef as in the other
		// methods.
		global::Com.Amap.Api.Maps.Model.RouteOverlay? __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.RouteOverlay> (JNIEnv.CallObjectMethod  (Handle, id_addNaviRouteOverlay), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addNavigateArrow.
	/// </summary>
	static Delegate GetAddNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_Handler ()
	{
		if (cb_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_ == null)
			cb_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_);
		return cb_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_;
	}

	/// <summary>
	/// Forwards a Java addNavigateArrow call to the managed implementation.
	/// </summary>
	static IntPtr n_AddNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The NavigateArrowOptions reference is only borrowed from the caller.
		Com.Amap.Api.Maps.Model.NavigateArrowOptions? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.Model.NavigateArrowOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The resulting NavigateArrow is returned to Java as a local reference.
		return JNIEnv.ToLocalJniHandle (__this.AddNavigateArrow (p0));
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addNavigateArrow' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.NavigateArrowOptions']]"
	[Register ("addNavigateArrow", "(Lcom/amap/api/maps/model/NavigateArrowOptions;)Lcom/amap/api/maps/model/NavigateArrow;", "GetAddNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_Handler")]
	public unsafe global::Com.Amap.Api.Maps.Model.NavigateArrow? AddNavigateArrow (global::Com.Amap.Api.Maps.Model.NavigateArrowOptions? p0)
	{
		// Resolves the method ID on first use, from the NavigateArrowOptions-to-NavigateArrow
		// signature.
		if (id_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_ == IntPtr.Zero)
			id_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_ = JNIEnv.GetMethodID (class_ref, "addNavigateArrow", "(Lcom/amap/api/maps/model/NavigateArrowOptions;)Lcom/amap/api/maps/model/NavigateArrow;");
		JValue* __args = stackalloc JValue [1];
		// Null becomes IntPtr.Zero; any other value passes its current Java handle.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// The returned reference is owned by the NavigateArrow wrapper from here on.
		global::Com.Amap.Api.Maps.Model.NavigateArrow? __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.NavigateArrow> (JNIEnv.CallObjectMethod  (Handle, id_addNavigateArrow_Lcom_amap_api_maps_model_NavigateArrowOptions_, __args), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

#pragma warning disable 0169
	/// <summary>
	/// This is the first of the listener methods. They return void, so their delegates use
	/// _JniMarshal_PPL_V: one reference argument and no result.
	/// </summary>
	static Delegate GetAddOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_Handler ()
	{
		if (cb_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_ == null)
			cb_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_);
		return cb_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_;
	}

	/// <summary>
	/// Returns nothing to Java; it only converts the listener handle and passes it on.
	/// </summary>
	static void n_AddOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The '$' in the Register signature is JNI's spelling of the nested type
		// AMap.OnCameraChangeListener. Here that type is wrapped as IOnCameraChangeListener
		// without taking ownership.
		Com.Amap.Api.Maps.AMap.IOnCameraChangeListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnCameraChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		// The listener is handed to the managed implementation, which decides what registration
		// means.
		__this.AddOnCameraChangeListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCameraChangeListener']]"
	[Register ("addOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", "GetAddOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_Handler")]
	public unsafe void AddOnCameraChangeListener (global::Com.Amap.Api.Maps.AMap.IOnCameraChangeListener? p0)
	{
		// The trailing 'V' in the signature means void, matching the CallVoidMethod call below.
		if (id_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_ == IntPtr.Zero)
			id_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_ = JNIEnv.GetMethodID (class_ref, "addOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V");
		JValue* __args = stackalloc JValue [1];
		// The listener is sent as its existing Java handle, or as zero when it is null.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// CallVoidMethod returns no reference, so nothing needs wrapping or releasing after the
		// call.
		JNIEnv.CallVoidMethod  (Handle, id_addOnCameraChangeListener_Lcom_amap_api_maps_AMap_OnCameraChangeListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnIndoorBuildingActiveListener.
	/// </summary>
	static Delegate GetAddOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_Handler ()
	{
		if (cb_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_ == null)
			cb_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_);
		return cb_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_;
	}

	/// <summary>
	/// Wraps the indoor-building listener handle and forwards it to the managed implementation;
	/// nothing is returned to Java.
	/// </summary>
	static void n_AddOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The listener handle stays owned by the Java caller.
		Com.Amap.Api.Maps.AMap.IOnIndoorBuildingActiveListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnIndoorBuildingActiveListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnIndoorBuildingActiveListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
	[Register ("addOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "GetAddOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_Handler")]
	public unsafe void AddOnIndoorBuildingActiveListener (global::Com.Amap.Api.Maps.AMap.IOnIndoorBuildingActiveListener? p0)
	{
		// The nested listener type again appears as AMap$OnIndoorBuildingActiveListener in the JNI
		// signature.
		if (id_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_ == IntPtr.Zero)
			id_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_ = JNIEnv.GetMethodID (class_ref, "addOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V");
		JValue* __args = stackalloc JValue [1];
		// A null listener is passed to Java as a zero handle.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// This is a void call, so there is no result reference to manage.
		JNIEnv.CallVoidMethod  (Handle, id_addOnIndoorBuildingActiveListener_Lcom_amap_api_maps_AMap_OnIndoorBuildingActiveListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnInfoWindowClickListener.
	/// </summary>
	static Delegate GetAddOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_Handler ()
	{
		if (cb_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_ == null)
			cb_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_);
		return cb_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_;
	}

	/// <summary>
	/// Wraps the info-window click listener and passes it to the managed implementation.
	/// </summary>
	static void n_AddOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer applies because the caller keeps ownership of the listener reference.
		Com.Amap.Api.Maps.AMap.IOnInfoWindowClickListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnInfoWindowClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnInfoWindowClickListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
	[Register ("addOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "GetAddOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_Handler")]
	public unsafe void AddOnInfoWindowClickListener (global::Com.Amap.Api.Maps.AMap.IOnInfoWindowClickListener? p0)
	{
		// The ID is resolved once against class_ref, using the AMap$OnInfoWindowClickListener
		// parameter and the void signature.
		if (id_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_ == IntPtr.Zero)
			id_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V");
		JValue* __args = stackalloc JValue [1];
		// The listener is passed as its Java handle, or as zero for null.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// The Java method is invoked on this object's Handle; there is no return value.
		JNIEnv.CallVoidMethod  (Handle, id_addOnInfoWindowClickListener_Lcom_amap_api_maps_AMap_OnInfoWindowClickListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnMapClickListener.
	/// </summary>
	static Delegate GetAddOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_Handler ()
	{
		if (cb_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_ == null)
			cb_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_);
		return cb_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_;
	}

	/// <summary>
	/// Wraps the map-click listener handle and passes it to the managed AddOnMapClickListener.
	/// </summary>
	static void n_AddOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The listener wrapper does not take ownership of native_p0.
		Com.Amap.Api.Maps.AMap.IOnMapClickListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnMapClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnMapClickListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
	[Register ("addOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "GetAddOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_Handler")]
	public unsafe void AddOnMapClickListener (global::Com.Amap.Api.Maps.AMap.IOnMapClickListener? p0)
	{
		// Resolves the addOnMapClickListener method ID once and reuses it on later calls.
		if (id_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_ == IntPtr.Zero)
			id_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V");
		JValue* __args = stackalloc JValue [1];
		// The handle is borrowed for the duration of the call only.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// Nothing is returned from this void call.
		JNIEnv.CallVoidMethod  (Handle, id_addOnMapClickListener_Lcom_amap_api_maps_AMap_OnMapClickListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnMapLoadedListener.
	/// </summary>
	static Delegate GetAddOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_Handler ()
	{
		if (cb_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_ == null)
			cb_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_);
		return cb_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_;
	}

	/// <summary>
	/// Forwards a Java addOnMapLoadedListener call to the managed implementation.
	/// </summary>
	static void n_AddOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The map-loaded listener reference is wrapped without transferring ownership.
		Com.Amap.Api.Maps.AMap.IOnMapLoadedListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnMapLoadedListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnMapLoadedListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapLoadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
	[Register ("addOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "GetAddOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_Handler")]
	public unsafe void AddOnMapLoadedListener (global::Com.Amap.Api.Maps.AMap.IOnMapLoadedListener? p0)
	{
		// GetMethodID runs only while the cached ID is still zero.
		if (id_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_ == IntPtr.Zero)
			id_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_ = JNIEnv.GetMethodID (class_ref, "addOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V");
		JValue* __args = stackalloc JValue [1];
		// A null listener is passed as IntPtr.Zero.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// This is a void Java call, so no reference comes back to release.
		JNIEnv.CallVoidMethod  (Handle, id_addOnMapLoadedListener_Lcom_amap_api_maps_AMap_OnMapLoadedListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnMapLongClickListener.
	/// </summary>
	static Delegate GetAddOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_Handler ()
	{
		if (cb_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_ == null)
			cb_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_);
		return cb_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_;
	}

	/// <summary>
	/// Wraps the long-click listener and forwards it to the managed implementation.
	/// </summary>
	static void n_AddOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The listener handle remains the caller's.
		Com.Amap.Api.Maps.AMap.IOnMapLongClickListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnMapLongClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnMapLongClickListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
	[Register ("addOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "GetAddOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_Handler")]
	public unsafe void AddOnMapLongClickListener (global::Com.Amap.Api.Maps.AMap.IOnMapLongClickListener? p0)
	{
		// The method ID is cached after the first lookup for this signature.
		if (id_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_ == IntPtr.Zero)
			id_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V");
		JValue* __args = stackalloc JValue [1];
		// The listener is passed as its existing handle, or as zero when null.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// Invokes the void Java method on Handle.
		JNIEnv.CallVoidMethod  (Handle, id_addOnMapLongClickListener_Lcom_amap_api_maps_AMap_OnMapLongClickListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached delegate for Java calls to addOnMapTouchListener.
	/// </summary>
	static Delegate GetAddOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_Handler ()
	{
		if (cb_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_ == null)
			cb_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_);
		return cb_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_;
	}

	/// <summary>
	/// Wraps the touch listener handle and passes it to the managed AddOnMapTouchListener.
	/// </summary>
	static void n_AddOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer: this code never releases the listener reference.
		Com.Amap.Api.Maps.AMap.IOnMapTouchListener? p0 = global::Java.Lang.Object.GetObject<Com.Amap.Api.Maps.AMap.IOnMapTouchListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddOnMapTouchListener (p0);
	}
#pragma warning restore 0169
	// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='addOnMapTouchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapTouchListener']]"
	[Register ("addOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", "GetAddOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_Handler")]
	public unsafe void AddOnMapTouchListener (global::Com.Amap.Api.Maps.AMap.IOnMapTouchListener? p0)
	{
		// Resolves the ID once, using the AMap$OnMapTouchListener void signature.
		if (id_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_ == IntPtr.Zero)
			id_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_ = JNIEnv.GetMethodID (class_ref, "addOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V");
		JValue* __args = stackalloc JValue [1];
		// Null is sent as a zero handle; any other listener is sent as its Java handle.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// No result is produced, so there is no reference to wrap.
		JNIEnv.CallVoidMethod  (Handle, id_addOnMapTouchListener_Lcom_amap_api_maps_AMap_OnMapTouchListener_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the delegate for Java calls to addOnMarkerClickListener, using the same void
	/// listener shape as the handlers above.
	/// </summary>
	static Delegate GetAddOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_Handler ()
	{
		// The delegate is created on the first request only, and later requests reuse the cached
		// one.
		if (cb_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_ == null)
			cb_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_);
		// Returns the cached delegate so the runtime can bind it to the Java method.
		return cb_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_;
	}
}
