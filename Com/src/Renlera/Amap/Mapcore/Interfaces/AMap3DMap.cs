/*
 * Lets managed code call Java objects that implement two map-core interfaces through JNI, and
 * routes calls coming from Java back into managed implementations. Each forwarding method looks up
 * a JNI method ID against the wrapped object's class reference on first use. It packs arguments
 * into a stack-allocated JValue block and invokes the method on the peer handle. The static
 * handler getters build and cache one delegate per Java method, and each n_ callback turns raw JNI
 * handles back into managed objects before calling the interface member.
 * ICrossVectorOverlayInvoker holds a global reference to the object's runtime class from
 * construction until Dispose, and all of its method lookups depend on it.
 */
using System;
using Android.Runtime;
using Com.Renlera.Amap.Mapcore.Interfaces;
using Java.Lang;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']"
	internal partial class IAMapInvoker : global::Java.Lang.Object, global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap {
		/// <summary>
		/// Binds the Java interface name to this invoker type; the peer members give access to the
		/// interface's JNI class and the managed peer type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/renlera/amap/mapcore/interfaces/IAMap", typeof (IAMapInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='setZoomScaleParam' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setZoomScaleParam", "(F)V", "GetSetZoomScaleParam_FHandler")]
		public unsafe void SetZoomScaleParam (float p0)
		{
			// The method ID is looked up once against class_ref and kept for later calls; a zero
			// value means the lookup has not happened yet. The descriptor (F)V means one float
			// argument and no return value.
			if (id_setZoomScaleParam_F == IntPtr.Zero)
				id_setZoomScaleParam_F = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setZoomScaleParam", "(F)V");
			// stackalloc keeps the one-element argument block on the stack for the length of this
			// call, which is why the method is unsafe; the pointer must not be kept past the call.
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			__args [0] = new Android.Runtime.JValue (p0);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setZoomScaleParam_F, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='IAMap']/method[@name='stopAnimation' and count(parameter)=0]"
		[Register ("stopAnimation", "()V", "GetStopAnimationHandler")]
		public void StopAnimation ()
		{
			// Same lazy lookup as above; ()V takes no arguments, so no argument block is built and
			// the shorter CallVoidMethod overload is used.
			if (id_stopAnimation == IntPtr.Zero)
				id_stopAnimation = Android.Runtime.JNIEnv.GetMethodID (class_ref, "stopAnimation", "()V");
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopAnimation);
		}

		/// <summary>
		/// Returns the delegate used when Java calls stopAnimation on a managed implementation; it
		/// is created on the first request and the same static instance is returned afterwards, so
		/// all wrapped objects share it.
		/// </summary>
		static Delegate GetStopAnimationHandler ()
		{
			if (cb_stopAnimation == null)
				cb_stopAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopAnimation);
			return cb_stopAnimation;
		}

		/// <summary>
		/// Entry point for a Java-side stopAnimation call; jnienv and native__this arrive as raw
		/// handles.
		/// </summary>
		static void n_StopAnimation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the JNI caller, so the lookup
			// does not take over that reference; the null-forgiving operator assumes a managed
			// peer exists for it.
			global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.IAMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopAnimation ();
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']"
	[Register("com/renlera/amap/mapcore/interfaces/ICrossVectorOverlay", DoNotGenerateAcw=true)]
	internal class ICrossVectorOverlayInvoker : global::Java.Lang.Object, global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay {
		/// <summary>
		/// Keyed to the interface name, so java_class_ref below names the interface itself, not the
		/// object's concrete class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/renlera/amap/mapcore/interfaces/ICrossVectorOverlay", typeof (ICrossVectorOverlayInvoker));

		/// <summary>
		/// Used by Validate to test whether a handle implements the interface before any peer is
		/// built around it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from debugger and editor browsing; the override lets the base class reach the JNI
		/// members registered for this interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's runtime class rather than the interface class, the same
			// class the method IDs are looked up against.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, created in the constructor
		/// and released in Dispose; every GetMethodID call in this class resolves against it, so it
		/// must stay valid while any forwarding method can run.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a handle to its managed ICrossVectorOverlay peer; transfer says whether this
		/// call takes over the handle's reference.
		/// </summary>
		public static new global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (handle, transfer);
		}

		/// <summary>
		/// Static because it runs inside the constructor's base-call argument, before the instance
		/// exists; it throws rather than let a peer form around an object that lacks the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names the actual Java class of the rejected instance next to the
			// interface name, so a mismatched handle can be traced to its real type.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.renlera.amap.mapcore.interfaces.ICrossVectorOverlay"));
			return handle;
		}

		/// <summary>
		/// The class reference is released before the base disposal handles the peer itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after deletion means a second Dispose call skips DeleteGlobalRef instead of
			// freeing the same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor stores the handle, so an incompatible object
		/// never becomes a peer.
		/// </summary>
		public ICrossVectorOverlayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame, so it
			// is promoted to a global reference for storage and the local one is freed right away
			// to keep the local reference table from filling.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and shared by all instances, since the callback delegate does not depend on which
		/// object is wrapped.
		/// </summary>
		static Delegate cb_remove;
		/// <summary>
		/// Per instance, because it belongs to this object's class_ref and different wrapped
		/// objects may have different concrete classes.
		/// </summary>
		IntPtr id_remove;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='remove' and count(parameter)=0]"
		[Register ("remove", "()V", "GetRemoveHandler")]
		public void Remove ()
		{
			// The lookup waits until first use, so constructing the invoker performs no method
			// lookups.
			if (id_remove == IntPtr.Zero)
				id_remove = Android.Runtime.JNIEnv.GetMethodID (class_ref, "remove", "()V");
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_remove);
		}

		static Delegate GetRemoveHandler ()
		{
			if (cb_remove == null)
				cb_remove = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Remove);
			return cb_remove;
		}

		/// <summary>
		/// Called from Java with raw handles; it resolves the managed peer and runs that peer's
		/// Remove.
		/// </summary>
		static void n_Remove (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Remove ();
		}

		static Delegate cb_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_;
		IntPtr id_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setAttribute' and count(parameter)=1 and parameter[1][@type='com.renlera.ae.gmap.gloverlay.AVectorCrossAttr']]"
		[Register ("setAttribute", "(Lcom/renlera/ae/gmap/gloverlay/AVectorCrossAttr;)V", "GetSetAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_Handler")]
		public unsafe void SetAttribute (global::Com.Renlera.AE.Gmap.Gloverlay.AVectorCrossAttr p0)
		{
			// The descriptor spells the parameter's full Java class in slash form and must match
			// the Java method exactly, or the lookup fails.
			if (id_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_ == IntPtr.Zero)
				id_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setAttribute", "(Lcom/renlera/ae/gmap/gloverlay/AVectorCrossAttr;)V");
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			// A null attribute is sent to Java as a zero handle, which is a Java null; otherwise
			// the peer's existing Handle is passed as is.
			__args [0] = new Android.Runtime.JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_, __args);
		}

		static Delegate GetSetAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_Handler ()
		{
			if (cb_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_ == null)
				cb_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_);
			return cb_setAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_;
		}

		static void n_SetAttribute_Lcom_renlera_ae_gmap_gloverlay_AVectorCrossAttr_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming attribute handle is wrapped without taking ownership, and the
			// null-forgiving operator gives the parameter the non-nullable type the interface
			// declares.
			global::Com.Renlera.AE.Gmap.Gloverlay.AVectorCrossAttr p0 = global::Java.Lang.Object.GetObject<global::Com.Renlera.AE.Gmap.Gloverlay.AVectorCrossAttr> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAttribute (p0);
		}

		static Delegate cb_setData_arrayB;
		IntPtr id_setData_arrayB;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)I", "GetSetData_arrayBHandler")]
		public unsafe int SetData (byte[]? p0)
		{
			if (id_setData_arrayB == IntPtr.Zero)
				id_setData_arrayB = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setData", "([B)I");
			// Copies the managed bytes into a new Java byte array, because Java code cannot read
			// the managed array directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			__args [0] = new Android.Runtime.JValue (native_p0);
			// The Java int result is held until the array contents have been copied back.
			int __ret = Android.Runtime.JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setData_arrayB, __args);
			// Copies the Java array's contents back into p0 so changes made on the Java side reach
			// the caller; for example, with p0 = {1, 2, 3}, if Java sets element 0 to 9 then p0
			// becomes {9, 2, 3}. The local array reference is then deleted.
			if (p0 != null) {
				Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		/// <summary>
		/// Reverse direction of SetData: Java passes its byte array, and a managed copy of it is
		/// handed to the managed implementation.
		/// </summary>
		static int n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray produces a managed byte[] from the Java array; DoNotTransfer leaves the
			// Java array reference with the caller.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetData (p0);
			// Writes any changes the managed implementation made back into the Java array, so the
			// Java caller sees in-place updates just as with a direct call; the int result is
			// returned unchanged.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		static Delegate cb_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_;
		IntPtr id_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setGenerateCrossImageListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.CrossOverlay.GenerateCrossImageListener']]"
		[Register ("setGenerateCrossImageListener", "(Lcom/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener;)V", "GetSetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_Handler")]
		public unsafe void SetGenerateCrossImageListener (global::Com.Amap.Api.Maps.Model.CrossOverlay.IGenerateCrossImageListener? p0)
		{
			// The $ in the descriptor marks the listener as a nested Java class inside
			// CrossOverlay.
			if (id_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_ == IntPtr.Zero)
				id_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setGenerateCrossImageListener", "(Lcom/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener;)V");
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			// The listener is passed by its existing handle, so Java receives the same listener
			// object; null is sent as a Java null.
			__args [0] = new Android.Runtime.JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_, __args);
		}

		static Delegate GetSetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_Handler ()
		{
			if (cb_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_ == null)
				cb_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_);
			return cb_setGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_;
		}

		static void n_SetGenerateCrossImageListener_Lcom_amap_api_maps_model_CrossOverlay_GenerateCrossImageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the attribute callback, this keeps the nullable type, so a null listener from
			// Java reaches the managed implementation as null.
			global::Com.Amap.Api.Maps.Model.CrossOverlay.IGenerateCrossImageListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.CrossOverlay.IGenerateCrossImageListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGenerateCrossImageListener (p0);
		}

		static Delegate cb_setImageMode_Z;
		IntPtr id_setImageMode_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setImageMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setImageMode", "(Z)V", "GetSetImageMode_ZHandler")]
		public unsafe void SetImageMode (bool p0)
		{
			if (id_setImageMode_Z == IntPtr.Zero)
				id_setImageMode_Z = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setImageMode", "(Z)V");
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			// A JValue built from a bool becomes a JNI boolean, matching the Z in (Z)V.
			__args [0] = new Android.Runtime.JValue (p0);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setImageMode_Z, __args);
		}

		static Delegate GetSetImageMode_ZHandler ()
		{
			if (cb_setImageMode_Z == null)
				cb_setImageMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetImageMode_Z);
			return cb_setImageMode_Z;
		}

		/// <summary>
		/// The boolean arrives already converted by the marshaling delegate type, so only
		/// native__this needs a handle lookup.
		/// </summary>
		static void n_SetImageMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetImageMode (p0);
		}

		static Delegate cb_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_;
		IntPtr id_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setOnCrossVectorUpdateListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.CrossOverlay.OnCrossVectorUpdateListener']]"
		[Register ("setOnCrossVectorUpdateListener", "(Lcom/amap/api/maps/model/CrossOverlay$OnCrossVectorUpdateListener;)V", "GetSetOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_Handler")]
		public unsafe void SetOnCrossVectorUpdateListener (global::Com.Amap.Api.Maps.Model.CrossOverlay.IOnCrossVectorUpdateListener? p0)
		{
			if (id_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_ == IntPtr.Zero)
				id_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setOnCrossVectorUpdateListener", "(Lcom/amap/api/maps/model/CrossOverlay$OnCrossVectorUpdateListener;)V");
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			// Null listeners reach Java as a zero handle, the same as in
			// SetGenerateCrossImageListener.
			__args [0] = new Android.Runtime.JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_, __args);
		}

		static Delegate GetSetOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_Handler ()
		{
			if (cb_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_ == null)
				cb_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_);
			return cb_setOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_;
		}

		static void n_SetOnCrossVectorUpdateListener_Lcom_amap_api_maps_model_CrossOverlay_OnCrossVectorUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle is wrapped without ownership transfer and may be null.
			global::Com.Amap.Api.Maps.Model.CrossOverlay.IOnCrossVectorUpdateListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.CrossOverlay.IOnCrossVectorUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCrossVectorUpdateListener (p0);
		}

		static Delegate cb_setVisible_Z;
		IntPtr id_setVisible_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.amap.mapcore.interfaces']/interface[@name='ICrossVectorOverlay']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler")]
		public unsafe void SetVisible (bool p0)
		{
			// Same per-instance lazy lookup; (Z)V takes one boolean and returns nothing.
			if (id_setVisible_Z == IntPtr.Zero)
				id_setVisible_Z = Android.Runtime.JNIEnv.GetMethodID (class_ref, "setVisible", "(Z)V");
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
			__args [0] = new Android.Runtime.JValue (p0);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setVisible_Z, __args);
		}

		static Delegate GetSetVisible_ZHandler ()
		{
			if (cb_setVisible_Z == null)
				cb_setVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVisible_Z);
			return cb_setVisible_Z;
		}

		/// <summary>
		/// Java-side setVisible calls land here and are forwarded to the managed peer with the
		/// boolean unchanged.
		/// </summary>
		static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Amap.Mapcore.Interfaces.ICrossVectorOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVisible (p0);
		}

	}
}
