/*
 * Bridges the IAMap interface across JNI for listener registration, overlay creation and camera
 * animation calls. Each Java method has two paths. A public instance method forwards a managed
 * call to the wrapped Java object, and a static n_ method takes a call arriving from Java, wraps
 * its raw handles as managed objects and hands it to the managed IAMap implementation. Static
 * Get...Handler methods build and cache the delegates that bind those n_ methods for native-method
 * registration. Method IDs and delegates live in static fields shared by every instance and are
 * filled lazily on first use, so no setup call is needed beforehand.
 */
using System;
using Android.Runtime;

namespace Com.Renlera.Amap.Mapcore.Interfaces {

	internal partial class IAMapInvoker : global::Java.Lang.Object, global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap {

#pragma warning disable 0169
		/// <summary>
		/// Entry point for a Java call to addOnMarkerClickListener, reached through a delegate
		/// rather than called from C#. The two IntPtr parameters after jnienv are raw JNI
		/// references: the receiver and the listener argument.
		/// </summary>
		static void n_AddOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer wraps the receiver without taking ownership of the JNI reference,
			// because the reference still belongs to the Java caller and must not be released
			// here.
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle is wrapped the same way. A Java null arrives as IntPtr.Zero and
			// is passed on as the managed value.
			global::Com.Amap.Api.Maps.AMap.IOnMarkerClickListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.IOnMarkerClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Control now passes to whatever managed class implements IAMap, so the Java caller
			// sees that implementation's behavior.
			__this.AddOnMarkerClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the registration to the Java object behind Handle. A null listener reaches Java
		/// as null, and any other listener must derive from Java.Lang.Object, or the cast below
		/// throws InvalidCastException.
		/// </summary>
		public unsafe void AddOnMarkerClickListener (global::Com.Amap.Api.Maps.AMap.IOnMarkerClickListener p0)
		{
			// The method ID is looked up once and cached in a static field, and every later call
			// skips the lookup. The name and JNI signature must match the Java declaration
			// exactly, or GetMethodID fails on first use.
			if (id_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_ == IntPtr.Zero)
				id_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnMarkerClickListener", "(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V");
			// The argument buffer lives on the stack for this call only. Its slot count must equal
			// the parameter count in the signature: one here.
			JValue* __args = stackalloc JValue [1];
			// IntPtr.Zero stands for a Java null. Otherwise the wrapper's existing JNI handle is
			// passed, so no new Java object is created.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The call goes through the Java object's own method, so a Java implementation that
			// overrides it runs normally.
			JNIEnv.CallVoidMethod (Handle, id_addOnMarkerClickListener_Lcom_amap_api_maps_AMap_OnMarkerClickListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates on first request the delegate that wraps n_AddOnMarkerDragListener, then returns
		/// the same cached instance on every later request. Keeping it in a static field also keeps
		/// it alive as long as native code may call it.
		/// </summary>
		static Delegate GetAddOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_Handler ()
		{
			// A null check makes creation lazy. If two threads race, each may create a delegate,
			// and the last assignment wins.
			if (cb_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_ == null)
				cb_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_);
			return cb_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_;
		}

		/// <summary>
		/// Java-to-managed path for addOnMarkerDragListener. It follows the same pattern as the
		/// marker-click entry point: wrap the receiver and the argument without ownership, then
		/// dispatch.
		/// </summary>
		static void n_AddOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.IOnMarkerDragListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.IOnMarkerDragListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnMarkerDragListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java path for addOnMarkerDragListener. The ID is cached lazily, a single
		/// argument slot holds the listener handle or zero for null, and a void JNI call follows.
		/// </summary>
		public unsafe void AddOnMarkerDragListener (global::Com.Amap.Api.Maps.AMap.IOnMarkerDragListener p0)
		{
			if (id_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_ == IntPtr.Zero)
				id_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_ = JNIEnv.GetMethodID (class_ref, "addOnMarkerDragListener", "(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addOnMarkerDragListener_Lcom_amap_api_maps_AMap_OnMarkerDragListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addOnMyLocationChangeListener. The delegate type cast
		/// must match the n_ method's parameter list of three IntPtrs and its void result.
		/// </summary>
		static Delegate GetAddOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_Handler ()
		{
			if (cb_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_ == null)
				cb_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_);
			return cb_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_;
		}

		/// <summary>
		/// Receives addOnMyLocationChangeListener from Java and forwards the wrapped listener to
		/// the managed implementation. Null stays null.
		/// </summary>
		static void n_AddOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.IOnMyLocationChangeListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.IOnMyLocationChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnMyLocationChangeListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a location-change listener to the Java object. As with the other listener methods,
		/// the Java side decides what registering the same listener twice does, since this wrapper
		/// passes it through unchanged.
		/// </summary>
		public unsafe void AddOnMyLocationChangeListener (global::Com.Amap.Api.Maps.AMap.IOnMyLocationChangeListener p0)
		{
			if (id_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_ == IntPtr.Zero)
				id_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_ = JNIEnv.GetMethodID (class_ref, "addOnMyLocationChangeListener", "(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addOnMyLocationChangeListener_Lcom_amap_api_maps_AMap_OnMyLocationChangeListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addOnPOIClickListener, built from
		/// n_AddOnPOIClickListener on first request.
		/// </summary>
		static Delegate GetAddOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_Handler ()
		{
			if (cb_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_ == null)
				cb_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_);
			return cb_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_;
		}

		/// <summary>
		/// Java-side call for addOnPOIClickListener, turned into a managed interface call with the
		/// argument wrapped without ownership.
		/// </summary>
		static void n_AddOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.IOnPOIClickListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.IOnPOIClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnPOIClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a POI click listener on the Java object through a cached method ID and a
		/// one-slot argument buffer.
		/// </summary>
		public unsafe void AddOnPOIClickListener (global::Com.Amap.Api.Maps.AMap.IOnPOIClickListener p0)
		{
			if (id_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_ == IntPtr.Zero)
				id_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnPOIClickListener", "(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addOnPOIClickListener_Lcom_amap_api_maps_AMap_OnPOIClickListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addOnPolylineClickListener. Like every listener handler
		/// here, it wraps a void-returning n_ method.
		/// </summary>
		static Delegate GetAddOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_Handler ()
		{
			if (cb_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_ == null)
				cb_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_);
			return cb_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_;
		}

		/// <summary>
		/// Java-side call for addOnPolylineClickListener. Because JNI references are not
		/// transferred, the wrappers created here do not free the caller's references.
		/// </summary>
		static void n_AddOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.IOnPolylineClickListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.IOnPolylineClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddOnPolylineClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a polyline click listener on the Java object. This is the last of the listener
		/// registrations, and the methods after it return objects.
		/// </summary>
		public unsafe void AddOnPolylineClickListener (global::Com.Amap.Api.Maps.AMap.IOnPolylineClickListener p0)
		{
			if (id_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_ == IntPtr.Zero)
				id_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_ = JNIEnv.GetMethodID (class_ref, "addOnPolylineClickListener", "(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addOnPolylineClickListener_Lcom_amap_api_maps_AMap_OnPolylineClickListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addParticleOverlay. Unlike the listener handlers, the
		/// delegate type here returns a value, because the n_ method hands a JNI reference back to
		/// Java.
		/// </summary>
		static Delegate GetAddParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_Handler ()
		{
			if (cb_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_ == null)
				cb_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_);
			return cb_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_;
		}

		/// <summary>
		/// Java-to-managed path for addParticleOverlay. It must return a raw JNI reference rather
		/// than a managed object, since the caller is Java.
		/// </summary>
		static IntPtr n_AddParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlayOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed result into a new local reference that Java
			// receives and owns, and it yields a zero handle for a null result.
			return JNIEnv.ToLocalJniHandle (__this.AddParticleOverlay (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls addParticleOverlay on the Java object and wraps the returned overlay. The
		/// signature string encodes both the options parameter and the ParticleOverlay return type.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlay AddParticleOverlay (global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlayOptions p0)
		{
			if (id_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_ == IntPtr.Zero)
				id_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "addParticleOverlay", "(Lcom/amap/api/maps/model/particle/ParticleOverlayOptions;)Lcom/amap/api/maps/model/particle/ParticleOverlay;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallObjectMethod returns a fresh local reference. TransferLocalRef gives it to the
			// wrapper, which releases it, so the reference is not left behind in the local
			// reference table.
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlay> (JNIEnv.CallObjectMethod (Handle, id_addParticleOverlay_Lcom_amap_api_maps_model_particle_ParticleOverlayOptions_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addPolygon, which wraps a reference-returning n_
		/// method.
		/// </summary>
		static Delegate GetAddPolygon_Lcom_amap_api_maps_model_PolygonOptions_Handler ()
		{
			if (cb_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_ == null)
				cb_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPolygon_Lcom_amap_api_maps_model_PolygonOptions_);
			return cb_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_;
		}

		/// <summary>
		/// Receives addPolygon from Java, wraps the PolygonOptions argument, and returns the
		/// managed implementation's Polygon as a new local reference.
		/// </summary>
		static IntPtr n_AddPolygon_Lcom_amap_api_maps_model_PolygonOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.PolygonOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.PolygonOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddPolygon (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object to add a polygon built from the given options. A null options
		/// argument is sent as a Java null, and the Java side determines the outcome.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Polygon AddPolygon (global::Com.Amap.Api.Maps.Model.PolygonOptions p0)
		{
			if (id_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_ == IntPtr.Zero)
				id_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_ = JNIEnv.GetMethodID (class_ref, "addPolygon", "(Lcom/amap/api/maps/model/PolygonOptions;)Lcom/amap/api/maps/model/Polygon;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Polygon> (JNIEnv.CallObjectMethod (Handle, id_addPolygon_Lcom_amap_api_maps_model_PolygonOptions_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addPolyline, created once from n_AddPolyline.
		/// </summary>
		static Delegate GetAddPolyline_Lcom_amap_api_maps_model_PolylineOptions_Handler ()
		{
			if (cb_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_ == null)
				cb_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPolyline_Lcom_amap_api_maps_model_PolylineOptions_);
			return cb_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_;
		}

		/// <summary>
		/// Java-side addPolyline call. The options wrapper borrows the caller's reference, and the
		/// result is returned as a reference owned by Java.
		/// </summary>
		static IntPtr n_AddPolyline_Lcom_amap_api_maps_model_PolylineOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.PolylineOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.PolylineOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddPolyline (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a polyline on the Java object and returns the Polyline wrapper. Ownership of the
		/// returned local reference moves into that wrapper.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Polyline AddPolyline (global::Com.Amap.Api.Maps.Model.PolylineOptions p0)
		{
			if (id_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_ == IntPtr.Zero)
				id_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_ = JNIEnv.GetMethodID (class_ref, "addPolyline", "(Lcom/amap/api/maps/model/PolylineOptions;)Lcom/amap/api/maps/model/Polyline;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Polyline> (JNIEnv.CallObjectMethod (Handle, id_addPolyline_Lcom_amap_api_maps_model_PolylineOptions_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addText.
		/// </summary>
		static Delegate GetAddText_Lcom_amap_api_maps_model_TextOptions_Handler ()
		{
			if (cb_addText_Lcom_amap_api_maps_model_TextOptions_ == null)
				cb_addText_Lcom_amap_api_maps_model_TextOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddText_Lcom_amap_api_maps_model_TextOptions_);
			return cb_addText_Lcom_amap_api_maps_model_TextOptions_;
		}

		/// <summary>
		/// Receives addText from Java, converts the TextOptions handle, and returns the created
		/// Text as a local JNI reference.
		/// </summary>
		static IntPtr n_AddText_Lcom_amap_api_maps_model_TextOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.TextOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.TextOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddText (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a text element on the Java object. The signature maps a TextOptions parameter to a
		/// Text result, so both class paths must match the Java classes.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.Text AddText (global::Com.Amap.Api.Maps.Model.TextOptions p0)
		{
			if (id_addText_Lcom_amap_api_maps_model_TextOptions_ == IntPtr.Zero)
				id_addText_Lcom_amap_api_maps_model_TextOptions_ = JNIEnv.GetMethodID (class_ref, "addText", "(Lcom/amap/api/maps/model/TextOptions;)Lcom/amap/api/maps/model/Text;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Text> (JNIEnv.CallObjectMethod (Handle, id_addText_Lcom_amap_api_maps_model_TextOptions_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for addTileOverlay.
		/// </summary>
		static Delegate GetAddTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_Handler ()
		{
			if (cb_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_ == null)
				cb_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_);
			return cb_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_;
		}

		/// <summary>
		/// Java-side addTileOverlay call, forwarded to the managed implementation with its result
		/// converted back to a JNI reference.
		/// </summary>
		static IntPtr n_AddTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.TileOverlayOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.TileOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddTileOverlay (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a tile overlay on the Java object and wraps the returned TileOverlay, taking
		/// ownership of its local reference.
		/// </summary>
		public unsafe global::Com.Amap.Api.Maps.Model.TileOverlay AddTileOverlay (global::Com.Amap.Api.Maps.Model.TileOverlayOptions p0)
		{
			if (id_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_ == IntPtr.Zero)
				id_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_ = JNIEnv.GetMethodID (class_ref, "addTileOverlay", "(Lcom/amap/api/maps/model/TileOverlayOptions;)Lcom/amap/api/maps/model/TileOverlay;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.TileOverlay> (JNIEnv.CallObjectMethod (Handle, id_addTileOverlay_Lcom_amap_api_maps_model_TileOverlayOptions_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for animateCamera, which has a void result and a single
		/// reference argument.
		/// </summary>
		static Delegate GetAnimateCamera_Lcom_amap_api_maps_CameraUpdate_Handler ()
		{
			if (cb_animateCamera_Lcom_amap_api_maps_CameraUpdate_ == null)
				cb_animateCamera_Lcom_amap_api_maps_CameraUpdate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AnimateCamera_Lcom_amap_api_maps_CameraUpdate_);
			return cb_animateCamera_Lcom_amap_api_maps_CameraUpdate_;
		}

		/// <summary>
		/// Receives animateCamera from Java and passes the wrapped CameraUpdate to the managed
		/// implementation.
		/// </summary>
		static void n_AnimateCamera_Lcom_amap_api_maps_CameraUpdate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.CameraUpdate? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.CameraUpdate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateCamera (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends one camera update to the Java object. This is the simplest of the three animation
		/// entry points: no duration and no callback.
		/// </summary>
		public unsafe void AnimateCamera (global::Com.Amap.Api.Maps.CameraUpdate p0)
		{
			if (id_animateCamera_Lcom_amap_api_maps_CameraUpdate_ == IntPtr.Zero)
				id_animateCamera_Lcom_amap_api_maps_CameraUpdate_ = JNIEnv.GetMethodID (class_ref, "animateCamera", "(Lcom/amap/api/maps/CameraUpdate;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_animateCamera_Lcom_amap_api_maps_CameraUpdate_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for animateCameraWithCallback. Its delegate type takes two
		/// reference arguments after the environment and receiver pointers.
		/// </summary>
		static Delegate GetAnimateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_Handler ()
		{
			if (cb_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_ == null)
				cb_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AnimateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_);
			return cb_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_;
		}

		/// <summary>
		/// Java-side animateCameraWithCallback call. Each argument is wrapped independently, so
		/// either may be null without affecting the other.
		/// </summary>
		static void n_AnimateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.CameraUpdate? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.CameraUpdate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.ICancelableCallback? p1 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.ICancelableCallback> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateCameraWithCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Animates the camera with a completion callback. A null callback is passed to Java as
		/// null, and p1 must derive from Java.Lang.Object like any other non-null reference
		/// argument.
		/// </summary>
		public unsafe void AnimateCameraWithCallback (global::Com.Amap.Api.Maps.CameraUpdate p0, global::Com.Amap.Api.Maps.AMap.ICancelableCallback p1)
		{
			if (id_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_ == IntPtr.Zero)
				id_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_ = JNIEnv.GetMethodID (class_ref, "animateCameraWithCallback", "(Lcom/amap/api/maps/CameraUpdate;Lcom/amap/api/maps/AMap$CancelableCallback;)V");
			// Two slots, in the same order as the signature: slot 0 holds the CameraUpdate and
			// slot 1 holds the CancelableCallback. Swapping them would send mismatched types to
			// Java.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_animateCameraWithCallback_Lcom_amap_api_maps_CameraUpdate_Lcom_amap_api_maps_AMap_CancelableCallback_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for animateCameraWithDurationAndCallback, the only handler
		/// here whose n_ method takes a primitive long among its arguments.
		/// </summary>
		static Delegate GetAnimateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_Handler ()
		{
			if (cb_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_ == null)
				cb_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJL_V) n_AnimateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_);
			return cb_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_;
		}

		/// <summary>
		/// The long p1 arrives by value and needs no wrapping. Only the two reference arguments are
		/// converted to managed objects before dispatch.
		/// </summary>
		static void n_AnimateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.CameraUpdate? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.CameraUpdate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.AMap.ICancelableCallback? p2 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.AMap.ICancelableCallback> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateCameraWithDurationAndCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Animates with an explicit duration and a callback. In the JNI signature, J denotes a
		/// Java long, so p1 is passed as a 64-bit value between the two object references.
		/// </summary>
		public unsafe void AnimateCameraWithDurationAndCallback (global::Com.Amap.Api.Maps.CameraUpdate p0, long p1, global::Com.Amap.Api.Maps.AMap.ICancelableCallback p2)
		{
			if (id_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_ == IntPtr.Zero)
				id_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_ = JNIEnv.GetMethodID (class_ref, "animateCameraWithDurationAndCallback", "(Lcom/amap/api/maps/CameraUpdate;JLcom/amap/api/maps/AMap$CancelableCallback;)V");
			// Three slots matching the signature order: the CameraUpdate handle, then the long
			// duration, then the callback handle or zero.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The long is stored directly in the JValue, with no handle lookup and no null
			// handling, since primitives cannot be null.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_animateCameraWithDurationAndCallback_Lcom_amap_api_maps_CameraUpdate_JLcom_amap_api_maps_AMap_CancelableCallback_, __args);
		}

	}
}
