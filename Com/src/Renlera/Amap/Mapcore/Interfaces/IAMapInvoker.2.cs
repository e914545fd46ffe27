/*
 * Bridges a Java map interface and .NET in both directions through JNI. The static n_ callbacks
 * run when Java calls into a managed implementation: each wraps the raw object handle as the
 * managed interface, reads or sets a member, and turns the result back into a JNI value. Each
 * Get…Handler method builds the delegate for its callback once, stores it in a static cb_ field
 * and returns that same delegate on later calls. The public properties and methods go the other
 * way: they look up a Java method ID once per member, cache it in a static id_ field, and call it
 * on this wrapper's Handle.
 */
using System;
using Android.Runtime;

namespace Com.Renlera.Amap.Mapcore.Interfaces {
	internal partial class IAMapInvoker : global::Java.Lang.Object, global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap {

#pragma warning disable 0169
		/// <summary>
		/// Callback for Java's getNativeMapController. The two IntPtr parameters are the JNI
		/// environment and the Java object the call was made on; the long result goes back to Java
		/// unchanged.
		/// </summary>
		static long n_GetNativeMapController (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming reference still belongs to the Java caller's
			// frame, so the managed wrapper must not delete it.
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeMapController;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetRenderModeHandler ()
		{
			// The null check is what makes creation lazy; no delegate exists until a handler is
			// first asked for.
			if (cb_getRenderMode == null)
				cb_getRenderMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRenderMode);
			return cb_getRenderMode;
		}

		/// <summary>
		/// Returns the managed RenderMode. An int needs no conversion, so it goes straight back to
		/// Java.
		/// </summary>
		static int n_GetRenderMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RenderMode;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetRenderMode_IHandler ()
		{
			if (cb_setRenderMode_I == null)
				cb_setRenderMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRenderMode_I);
			return cb_setRenderMode_I;
		}

		static void n_SetRenderMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RenderMode = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSXHandler ()
		{
			if (cb_getSX == null)
				cb_getSX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSX);
			return cb_getSX;
		}

		/// <summary>
		/// Getter callbacks for SX and SY follow the getter pattern above: wrap the handle, read
		/// the property, return the int as it is.
		/// </summary>
		static int n_GetSX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SX;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSYHandler ()
		{
			if (cb_getSY == null)
				cb_getSY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSY);
			return cb_getSY;
		}

		static int n_GetSY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SY;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSatelliteImageApprovalNumberHandler ()
		{
			if (cb_getSatelliteImageApprovalNumber == null)
				cb_getSatelliteImageApprovalNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSatelliteImageApprovalNumber);
			return cb_getSatelliteImageApprovalNumber;
		}

		/// <summary>
		/// A string cannot be returned as a managed string across JNI, so this callback returns a
		/// handle instead; the L in _JniMarshal_PP_L marks that pointer-sized return.
		/// </summary>
		static IntPtr n_GetSatelliteImageApprovalNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new Java string from the managed value and returns it as a local
			// reference that the Java side receives as the method result.
			return JNIEnv.NewString (__this.SatelliteImageApprovalNumber);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetScalePerPixelHandler ()
		{
			if (cb_getScalePerPixel == null)
				cb_getScalePerPixel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetScalePerPixel);
			return cb_getScalePerPixel;
		}

		/// <summary>
		/// Float getters use _JniMarshal_PP_F and hand the float back with no conversion; SkyHeight
		/// below works the same way.
		/// </summary>
		static float n_GetScalePerPixel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScalePerPixel;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSkyHeightHandler ()
		{
			if (cb_getSkyHeight == null)
				cb_getSkyHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetSkyHeight);
			return cb_getSkyHeight;
		}

		static float n_GetSkyHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SkyHeight;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetIsTouchPoiEnableHandler ()
		{
			if (cb_isTouchPoiEnable == null)
				cb_isTouchPoiEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTouchPoiEnable);
			return cb_isTouchPoiEnable;
		}

		/// <summary>
		/// Boolean getter callback. Z is the JNI letter for boolean, so _JniMarshal_PP_Z returns
		/// bool and _JniMarshal_PPZ_V takes one.
		/// </summary>
		static bool n_IsTouchPoiEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TouchPoiEnable;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTouchPoiEnable_ZHandler ()
		{
			if (cb_setTouchPoiEnable_Z == null)
				cb_setTouchPoiEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTouchPoiEnable_Z);
			return cb_setTouchPoiEnable_Z;
		}

		/// <summary>
		/// Writes the Java boolean argument into the managed TouchPoiEnable property;
		/// TrafficEnabled below is set the same way.
		/// </summary>
		static void n_SetTouchPoiEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TouchPoiEnable = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetIsTrafficEnabledHandler ()
		{
			if (cb_isTrafficEnabled == null)
				cb_isTrafficEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrafficEnabled);
			return cb_isTrafficEnabled;
		}

		static bool n_IsTrafficEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrafficEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTrafficEnabled_ZHandler ()
		{
			if (cb_setTrafficEnabled_Z == null)
				cb_setTrafficEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTrafficEnabled_Z);
			return cb_setTrafficEnabled_Z;
		}

		static void n_SetTrafficEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrafficEnabled = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetViewHandler ()
		{
			if (cb_getView == null)
				cb_getView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetView);
			return cb_getView;
		}

		/// <summary>
		/// Returns the managed View to Java as an object handle.
		/// </summary>
		static IntPtr n_GetView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the view's Java peer for the
			// caller's frame to own.
			return JNIEnv.ToLocalJniHandle (__this.View);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetWorldVectorMapLanguageHandler ()
		{
			if (cb_getWorldVectorMapLanguage == null)
				cb_getWorldVectorMapLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWorldVectorMapLanguage);
			return cb_getWorldVectorMapLanguage;
		}

		static IntPtr n_GetWorldVectorMapLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.WorldVectorMapLanguage);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetWorldVectorMapStyleHandler ()
		{
			if (cb_getWorldVectorMapStyle == null)
				cb_getWorldVectorMapStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWorldVectorMapStyle);
			return cb_getWorldVectorMapStyle;
		}

		static IntPtr n_GetWorldVectorMapStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.WorldVectorMapStyle);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetWorldVectorMapStyle_Ljava_lang_String_Handler ()
		{
			if (cb_setWorldVectorMapStyle_Ljava_lang_String_ == null)
				cb_setWorldVectorMapStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWorldVectorMapStyle_Ljava_lang_String_);
			return cb_setWorldVectorMapStyle_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback with a Java string argument. native_p0 is a JNI handle and has to be
		/// turned into a managed string before the property is set.
		/// </summary>
		static void n_SetWorldVectorMapStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the text and leaves the caller's local reference
			// alone, because Java still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WorldVectorMapStyle = p0;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAccelerateNetworkInChinese_ZHandler ()
		{
			if (cb_accelerateNetworkInChinese_Z == null)
				cb_accelerateNetworkInChinese_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_AccelerateNetworkInChinese_Z);
			return cb_accelerateNetworkInChinese_Z;
		}

		/// <summary>
		/// Forwards a Java call to the managed method and returns nothing. It uses the same PPZ_V
		/// delegate shape as the boolean setters.
		/// </summary>
		static void n_AccelerateNetworkInChinese_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccelerateNetworkInChinese (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddArc_Lcom_amap_api_maps_model_ArcOptions_Handler ()
		{
			if (cb_addArc_Lcom_amap_api_maps_model_ArcOptions_ == null)
				cb_addArc_Lcom_amap_api_maps_model_ArcOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddArc_Lcom_amap_api_maps_model_ArcOptions_);
			return cb_addArc_Lcom_amap_api_maps_model_ArcOptions_;
		}

		/// <summary>
		/// Callback for a method that takes an options object and returns a new map object. PPL_L
		/// means one object argument and an object result.
		/// </summary>
		static IntPtr n_AddArc_Lcom_amap_api_maps_model_ArcOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument comes in as a handle and is wrapped as the matching managed options
			// type without taking ownership of the reference.
			global::Com.Amap.Api.Maps.Model.ArcOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.ArcOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed method's result is turned into a local handle, which becomes the Java
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.AddArc (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddBuildingOverlayHandler ()
		{
			if (cb_addBuildingOverlay == null)
				cb_addBuildingOverlay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AddBuildingOverlay);
			return cb_addBuildingOverlay;
		}

		/// <summary>
		/// No-argument form of the add-overlay pattern. It uses PP_L because only a result handle
		/// crosses back.
		/// </summary>
		static IntPtr n_AddBuildingOverlay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddBuildingOverlay ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddCircle_Lcom_amap_api_maps_model_CircleOptions_Handler ()
		{
			if (cb_addCircle_Lcom_amap_api_maps_model_CircleOptions_ == null)
				cb_addCircle_Lcom_amap_api_maps_model_CircleOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCircle_Lcom_amap_api_maps_model_CircleOptions_);
			return cb_addCircle_Lcom_amap_api_maps_model_CircleOptions_;
		}

		/// <summary>
		/// Same steps as the arc callback: wrap the handle, wrap the options, call the managed
		/// method, return its result as a local handle.
		/// </summary>
		static IntPtr n_AddCircle_Lcom_amap_api_maps_model_CircleOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Maps.Model.CircleOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.CircleOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddCircle (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_Handler ()
		{
			if (cb_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_ == null)
				cb_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_);
			return cb_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_;
		}

		/// <summary>
		/// Follows the same pattern as the callback above, with cross-overlay options in and a
		/// cross-overlay object out.
		/// </summary>
		static IntPtr n_AddCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Maps.Model.CrossOverlayOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.CrossOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddCrossVector (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_Handler ()
		{
			if (cb_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_ == null)
				cb_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_);
			return cb_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_;
		}

		/// <summary>
		/// Follows the same pattern for 3D model options and the model object the managed code
		/// returns.
		/// </summary>
		static IntPtr n_AddGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Maps.Model.GL3DModelOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GL3DModelOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddGLModel (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_Handler ()
		{
			if (cb_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_ == null)
				cb_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_);
			return cb_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_;
		}

		/// <summary>
		/// Last callback with this shape: ground-overlay options in, the created overlay's handle
		/// out.
		/// </summary>
		static IntPtr n_AddGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Maps.Model.GroundOverlayOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GroundOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddGroundOverlay (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java direction: each read calls Java's getNativeMapController on the wrapped
		/// object. In the signature "()J", () means no arguments and J means a long result.
		/// </summary>
		public long NativeMapController {
			get {
				// The method ID is looked up on class_ref only while the cached field still holds
				// IntPtr.Zero, so each member does the lookup once and then reuses the ID.
				if (id_getNativeMapController == IntPtr.Zero)
					id_getNativeMapController = JNIEnv.GetMethodID (class_ref, "getNativeMapController", "()J");
				// Call…Method dispatches virtually on Handle, so the Java object's own
				// implementation of the interface method runs.
				return JNIEnv.CallLongMethod (Handle, id_getNativeMapController);
			}
		}

		/// <summary>
		/// Read-write property backed by two Java methods, getRenderMode and setRenderMode, each
		/// with its own cached ID.
		/// </summary>
		public unsafe int RenderMode {
			get {
				if (id_getRenderMode == IntPtr.Zero)
					id_getRenderMode = JNIEnv.GetMethodID (class_ref, "getRenderMode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRenderMode);
			}
			set {
				if (id_setRenderMode_I == IntPtr.Zero)
					id_setRenderMode_I = JNIEnv.GetMethodID (class_ref, "setRenderMode", "(I)V");
				// JNI takes arguments as an array of JValue. With a single int, a one-element
				// array on the stack is enough and nothing is left to free, which is why the
				// setter is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRenderMode_I, __args);
			}
		}

		/// <summary>
		/// Read-only int getters; the "()I" signature means no arguments and an int result. SY
		/// below differs only in the Java method called.
		/// </summary>
		public int SX {
			get {
				if (id_getSX == IntPtr.Zero)
					id_getSX = JNIEnv.GetMethodID (class_ref, "getSX", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSX);
			}
		}

		public int SY {
			get {
				if (id_getSY == IntPtr.Zero)
					id_getSY = JNIEnv.GetMethodID (class_ref, "getSY", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSY);
			}
		}

		/// <summary>
		/// String getter. Java returns an object reference, and it must be turned into a managed
		/// string.
		/// </summary>
		public string SatelliteImageApprovalNumber {
			get {
				if (id_getSatelliteImageApprovalNumber == IntPtr.Zero)
					id_getSatelliteImageApprovalNumber = JNIEnv.GetMethodID (class_ref, "getSatelliteImageApprovalNumber", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, which copies
				// the characters and releases the reference so local references do not pile up.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSatelliteImageApprovalNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Float getters use CallFloatMethod with the "()F" signature. SkyHeight below is built the
		/// same way.
		/// </summary>
		public float ScalePerPixel {
			get {
				if (id_getScalePerPixel == IntPtr.Zero)
					id_getScalePerPixel = JNIEnv.GetMethodID (class_ref, "getScalePerPixel", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getScalePerPixel);
			}
		}

		public float SkyHeight {
			get {
				if (id_getSkyHeight == IntPtr.Zero)
					id_getSkyHeight = JNIEnv.GetMethodID (class_ref, "getSkyHeight", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getSkyHeight);
			}
		}

		/// <summary>
		/// Boolean property. The Java getter is named isTouchPoiEnable, not get…, so the lookup
		/// uses that name with "()Z".
		/// </summary>
		public unsafe bool TouchPoiEnable {
			get {
				if (id_isTouchPoiEnable == IntPtr.Zero)
					id_isTouchPoiEnable = JNIEnv.GetMethodID (class_ref, "isTouchPoiEnable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isTouchPoiEnable);
			}
			set {
				if (id_setTouchPoiEnable_Z == IntPtr.Zero)
					id_setTouchPoiEnable_Z = JNIEnv.GetMethodID (class_ref, "setTouchPoiEnable", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTouchPoiEnable_Z, __args);
			}
		}

		/// <summary>
		/// Same shape as TouchPoiEnable, mapped to isTrafficEnabled and setTrafficEnabled.
		/// </summary>
		public unsafe bool TrafficEnabled {
			get {
				if (id_isTrafficEnabled == IntPtr.Zero)
					id_isTrafficEnabled = JNIEnv.GetMethodID (class_ref, "isTrafficEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isTrafficEnabled);
			}
			set {
				if (id_setTrafficEnabled_Z == IntPtr.Zero)
					id_setTrafficEnabled_Z = JNIEnv.GetMethodID (class_ref, "setTrafficEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTrafficEnabled_Z, __args);
			}
		}

		/// <summary>
		/// Returns the Java view as a managed Android View wrapper.
		/// </summary>
		public global::Android.Views.View View {
			get {
				if (id_getView == IntPtr.Zero)
					id_getView = JNIEnv.GetMethodID (class_ref, "getView", "()Landroid/view/View;");
				// GetObject with TransferLocalRef takes over the local reference returned by the
				// call while it finds or builds the managed wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getView), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read-only string getter built the same way as SatelliteImageApprovalNumber.
		/// </summary>
		public string WorldVectorMapLanguage {
			get {
				if (id_getWorldVectorMapLanguage == IntPtr.Zero)
					id_getWorldVectorMapLanguage = JNIEnv.GetMethodID (class_ref, "getWorldVectorMapLanguage", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWorldVectorMapLanguage), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read-write string property. The getter copies the Java result; the setter has to make a
		/// Java string first.
		/// </summary>
		public unsafe string WorldVectorMapStyle {
			get {
				if (id_getWorldVectorMapStyle == IntPtr.Zero)
					id_getWorldVectorMapStyle = JNIEnv.GetMethodID (class_ref, "getWorldVectorMapStyle", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWorldVectorMapStyle), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setWorldVectorMapStyle_Ljava_lang_String_ == IntPtr.Zero)
					id_setWorldVectorMapStyle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setWorldVectorMapStyle", "(Ljava/lang/String;)V");
				// NewString creates a local reference that this setter owns until it deletes it
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setWorldVectorMapStyle_Ljava_lang_String_, __args);
				// Deleting the local reference right after the call keeps it from staying in the
				// local reference table until the thread returns to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Plain void method with one boolean argument, packed into one JValue just as the boolean
		/// setters do.
		/// </summary>
		public unsafe void AccelerateNetworkInChinese (bool p0)
		{
			if (id_accelerateNetworkInChinese_Z == IntPtr.Zero)
				id_accelerateNetworkInChinese_Z = JNIEnv.GetMethodID (class_ref, "accelerateNetworkInChinese", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_accelerateNetworkInChinese_Z, __args);
		}

		/// <summary>
		/// Creates a map object from options. The signature spells out both the parameter and
		/// return class names, which GetMethodID needs to find this exact method.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Arc AddArc (global::Com.Amap.Api.Maps.Model.ArcOptions p0)
		{
			if (id_addArc_Lcom_amap_api_maps_model_ArcOptions_ == IntPtr.Zero)
				id_addArc_Lcom_amap_api_maps_model_ArcOptions_ = JNIEnv.GetMethodID (class_ref, "addArc", "(Lcom/amap/api/maps/model/ArcOptions;)Lcom/amap/api/maps/model/Arc;");
			JValue* __args = stackalloc JValue [1];
			// The JValue made from p0 carries the options object's Java handle, so Java gets the
			// options' Java peer.
			__args [0] = new JValue (p0);
			// The returned local reference is wrapped as a managed Arc, with ownership passed to
			// the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Arc> (JNIEnv.CallObjectMethod  (Handle, id_addArc_Lcom_amap_api_maps_model_ArcOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// No-argument variant: it needs no JValue array and calls the method with only the handle
		/// and method ID.
		/// </summary>
		public global::Com.Amap.Api.Maps.Model.BuildingOverlay AddBuildingOverlay ()
		{
			if (id_addBuildingOverlay == IntPtr.Zero)
				id_addBuildingOverlay = JNIEnv.GetMethodID (class_ref, "addBuildingOverlay", "()Lcom/amap/api/maps/model/BuildingOverlay;");
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BuildingOverlay> (JNIEnv.CallObjectMethod  (Handle, id_addBuildingOverlay), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same steps as AddArc, with circle options in and a Circle wrapper out.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Circle AddCircle (global::Com.Amap.Api.Maps.Model.CircleOptions p0)
		{
			if (id_addCircle_Lcom_amap_api_maps_model_CircleOptions_ == IntPtr.Zero)
				id_addCircle_Lcom_amap_api_maps_model_CircleOptions_ = JNIEnv.GetMethodID (class_ref, "addCircle", "(Lcom/amap/api/maps/model/CircleOptions;)Lcom/amap/api/maps/model/Circle;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Circle> (JNIEnv.CallObjectMethod  (Handle, id_addCircle_Lcom_amap_api_maps_model_CircleOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same steps as AddArc. Note that the Java method is addCrossVector and it returns a
		/// CrossOverlay.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.CrossOverlay AddCrossVector (global::Com.Amap.Api.Maps.Model.CrossOverlayOptions p0)
		{
			if (id_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_ == IntPtr.Zero)
				id_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "addCrossVector", "(Lcom/amap/api/maps/model/CrossOverlayOptions;)Lcom/amap/api/maps/model/CrossOverlay;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.CrossOverlay> (JNIEnv.CallObjectMethod  (Handle, id_addCrossVector_Lcom_amap_api_maps_model_CrossOverlayOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same steps as AddArc for 3D model options, returning a GL3DModel wrapper.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.GL3DModel AddGLModel (global::Com.Amap.Api.Maps.Model.GL3DModelOptions p0)
		{
			if (id_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_ == IntPtr.Zero)
				id_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_ = JNIEnv.GetMethodID (class_ref, "addGLModel", "(Lcom/amap/api/maps/model/GL3DModelOptions;)Lcom/amap/api/maps/model/GL3DModel;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GL3DModel> (JNIEnv.CallObjectMethod  (Handle, id_addGLModel_Lcom_amap_api_maps_model_GL3DModelOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same steps as AddArc, with ground-overlay options in and the GroundOverlay the Java call
		/// returns wrapped as the result.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.GroundOverlay AddGroundOverlay (global::Com.Amap.Api.Maps.Model.GroundOverlayOptions p0)
		{
			if (id_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_ == IntPtr.Zero)
				id_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "addGroundOverlay", "(Lcom/amap/api/maps/model/GroundOverlayOptions;)Lcom/amap/api/maps/model/GroundOverlay;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GroundOverlay> (JNIEnv.CallObjectMethod  (Handle, id_addGroundOverlay_Lcom_amap_api_maps_model_GroundOverlayOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
