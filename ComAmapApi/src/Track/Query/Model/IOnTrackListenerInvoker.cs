/*
 * Wraps a Java object that implements OnTrackListener so that .NET code can call it, and supplies
 * the native callbacks Java uses to reach a .NET implementation. The constructor checks the
 * handle's class with Validate. It then keeps a global reference to the object's class in
 * class_ref, which ThresholdClass exposes and Dispose releases. Each of the eight callbacks has
 * two halves. The first is a cached static delegate, returned by a Get…Handler method, whose n_
 * method turns JNI handles into managed objects and calls the interface method. The second is an
 * instance method that looks up and caches the Java method ID once, then calls it through JNI with
 * the response's handle.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/model/OnTrackListener", DoNotGenerateAcw=true)]
	internal class IOnTrackListenerInvoker : global::Java.Lang.Object, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener {
		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object. It is created in the
		/// constructor and released in Dispose. Every method-ID lookup below uses it, so the IDs
		/// come from the object's own class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the OnTrackListener interface class held by _members. It is static because
		/// Validate needs it inside the base constructor call, before this instance has any state
		/// of its own.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance shares the one static _members table built for this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class reference rather than the interface class, so it becomes
		/// zero after Dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which was built with
		/// typeof(IOnTrackListenerInvoker).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited static GetObject so that a raw handle comes back typed as
		/// IOnTrackListener. Handle ownership follows the transfer argument.
		/// </summary>
		public static new global::Com.Amap.Api.Track.Query.Model.IOnTrackListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle whose object does not implement
		/// OnTrackListener is rejected before any wrapper state exists. The exception message names
		/// the object's actual Java class and the expected interface. Otherwise, the same handle is
		/// returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                                              global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.track.query.model.OnTrackListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference only if one is held, then zeroes it. Calling Dispose
		/// twice therefore never deletes the same reference twice. The base disposal of the object
		/// handle runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global reference for the invoker's lifetime, and the local one is
		/// deleted at once instead of being left to accumulate.
		/// </summary>
		public IOnTrackListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the native callback delegate. Holding it in a static field keeps it
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the connector string of the interface's Register attribute, so the runtime can
		/// find it when linking the Java method to managed code. The delegate is built on the first
		/// request, and the same instance is returned on every later request.
		/// </summary>
		static Delegate GetOnAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_Handler ()
		{
			if (cb_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_ == null)
				cb_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_);
			return cb_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_;
		}

		/// <summary>
		/// Entry point from Java. native__this is resolved to the managed IOnTrackListener, such as
		/// an IOnTrackListenerImplementor, and native_p0 to an AddTrackResponse. Both use
		/// DoNotTransfer because the references belong to the JNI caller. The call is then
		/// forwarded.
		/// </summary>
		static void n_OnAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.AddTrackResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.AddTrackResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnAddTrackCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID, looked up from class_ref. IntPtr.Zero means it
		/// has not been looked up yet.
		/// </summary>
		IntPtr id_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_;
		/// <summary>
		/// Calls the Java object's onAddTrackCallback. A one-element JValue array on the stack
		/// carries the argument, and a null p0 is sent as IntPtr.Zero, which Java receives as null.
		/// </summary>
		public unsafe void OnAddTrackCallback (global::Com.Amap.Api.Track.Query.Model.AddTrackResponse p0)
		{
			if (id_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_ == IntPtr.Zero)
				id_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_ = JNIEnv.GetMethodID (class_ref, "onAddTrackCallback", "(Lcom/amap/api/track/query/model/AddTrackResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_, __args);
		}

		/// <summary>
		/// Delegate cache for onCreateTerminalCallback, filled on first use in the same way as the
		/// add-track one.
		/// </summary>
		static Delegate cb_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_;
#pragma warning disable 0169
		static Delegate GetOnCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_Handler ()
		{
			if (cb_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_ == null)
				cb_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_);
			return cb_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_;
		}

		/// <summary>
		/// The Java argument is an AddTerminalResponse, matching the JNI signature, even though the
		/// callback's name speaks of creating a terminal.
		/// </summary>
		static void n_OnCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCreateTerminalCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_;
		/// <summary>
		/// Looks up the method ID once per invoker, then passes p0's handle, or zero when p0 is
		/// null.
		/// </summary>
		public unsafe void OnCreateTerminalCallback (global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse p0)
		{
			if (id_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_ == IntPtr.Zero)
				id_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_ = JNIEnv.GetMethodID (class_ref, "onCreateTerminalCallback", "(Lcom/amap/api/track/query/model/AddTerminalResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_, __args);
		}

		/// <summary>
		/// The same lazily filled delegate cache, here for onDistanceCallback.
		/// </summary>
		static Delegate cb_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_;
#pragma warning disable 0169
		static Delegate GetOnDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_Handler ()
		{
			if (cb_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_ == null)
				cb_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_);
			return cb_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_;
		}

		/// <summary>
		/// Converts native_p0 to a DistanceResponse and forwards it to whichever managed listener
		/// native__this resolves to.
		/// </summary>
		static void n_OnDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.DistanceResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.DistanceResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDistanceCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_;
		/// <summary>
		/// Invokes the Java onDistanceCallback, with signature (DistanceResponse)V, through the
		/// cached method ID.
		/// </summary>
		public unsafe void OnDistanceCallback (global::Com.Amap.Api.Track.Query.Model.DistanceResponse p0)
		{
			if (id_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_ == IntPtr.Zero)
				id_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_ = JNIEnv.GetMethodID (class_ref, "onDistanceCallback", "(Lcom/amap/api/track/query/model/DistanceResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_, __args);
		}

		static Delegate cb_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for onHistoryTrackCallback. Its name has to match the connector string
		/// given for this method in IOnTrackListener.
		/// </summary>
		static Delegate GetOnHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_Handler ()
		{
			if (cb_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_ == null)
				cb_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_);
			return cb_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_;
		}

		/// <summary>
		/// Forwards a HistoryTrackResponse from Java to the managed listener, without taking
		/// ownership of either reference.
		/// </summary>
		static void n_OnHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnHistoryTrackCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for onHistoryTrackCallback, resolved against class_ref on the first
		/// call.
		/// </summary>
		IntPtr id_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_;
		public unsafe void OnHistoryTrackCallback (global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse p0)
		{
			if (id_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_ == IntPtr.Zero)
				id_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_ = JNIEnv.GetMethodID (class_ref, "onHistoryTrackCallback", "(Lcom/amap/api/track/query/model/HistoryTrackResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_, __args);
		}

		static Delegate cb_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for onLatestPointCallback, created once and reused on every later request.
		/// </summary>
		static Delegate GetOnLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_Handler ()
		{
			if (cb_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_ == null)
				cb_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_);
			return cb_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_;
		}

		/// <summary>
		/// Wraps native_p0 as a LatestPointResponse and forwards it to the managed listener.
		/// </summary>
		static void n_OnLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.LatestPointResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.LatestPointResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnLatestPointCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_;
		/// <summary>
		/// Sends a LatestPointResponse to the Java object, passing zero for a null argument.
		/// </summary>
		public unsafe void OnLatestPointCallback (global::Com.Amap.Api.Track.Query.Model.LatestPointResponse p0)
		{
			if (id_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_ == IntPtr.Zero)
				id_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_ = JNIEnv.GetMethodID (class_ref, "onLatestPointCallback", "(Lcom/amap/api/track/query/model/LatestPointResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_, __args);
		}

		static Delegate cb_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for onParamErrorCallback, created once and then reused.
		/// </summary>
		static Delegate GetOnParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_Handler ()
		{
			if (cb_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_ == null)
				cb_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_);
			return cb_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_;
		}

		/// <summary>
		/// Forwards a ParamErrorResponse from Java to the managed listener's OnParamErrorCallback.
		/// </summary>
		static void n_OnParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.ParamErrorResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.ParamErrorResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnParamErrorCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_;
		/// <summary>
		/// Calls the Java onParamErrorCallback with p0's handle, looking up its method ID on the
		/// first call only.
		/// </summary>
		public unsafe void OnParamErrorCallback (global::Com.Amap.Api.Track.Query.Model.ParamErrorResponse p0)
		{
			if (id_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_ == IntPtr.Zero)
				id_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_ = JNIEnv.GetMethodID (class_ref, "onParamErrorCallback", "(Lcom/amap/api/track/query/model/ParamErrorResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_, __args);
		}

		static Delegate cb_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for onQueryTerminalCallback, created once and then reused.
		/// </summary>
		static Delegate GetOnQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_Handler ()
		{
			if (cb_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_ == null)
				cb_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_);
			return cb_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_;
		}

		/// <summary>
		/// Wraps native_p0 as a QueryTerminalResponse and hands it to the managed listener.
		/// </summary>
		static void n_OnQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.QueryTerminalResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.QueryTerminalResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnQueryTerminalCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_;
		/// <summary>
		/// Sends a QueryTerminalResponse to the Java object through the method ID cached in this
		/// instance.
		/// </summary>
		public unsafe void OnQueryTerminalCallback (global::Com.Amap.Api.Track.Query.Model.QueryTerminalResponse p0)
		{
			if (id_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_ == IntPtr.Zero)
				id_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_ = JNIEnv.GetMethodID (class_ref, "onQueryTerminalCallback", "(Lcom/amap/api/track/query/model/QueryTerminalResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_, __args);
		}

		static Delegate cb_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for onQueryTrackCallback, which is the last of the eight callbacks.
		/// </summary>
		static Delegate GetOnQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_Handler ()
		{
			if (cb_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_ == null)
				cb_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_);
			return cb_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_;
		}

		/// <summary>
		/// Wraps native_p0 as a QueryTrackResponse and hands it to the managed listener.
		/// </summary>
		static void n_OnQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Track.Query.Model.IOnTrackListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.IOnTrackListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnQueryTrackCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_;
		/// <summary>
		/// Calls the Java onQueryTrackCallback, sending zero in place of a null p0.
		/// </summary>
		public unsafe void OnQueryTrackCallback (global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse p0)
		{
			if (id_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_ == IntPtr.Zero)
				id_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_ = JNIEnv.GetMethodID (class_ref, "onQueryTrackCallback", "(Lcom/amap/api/track/query/model/QueryTrackResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_, __args);
		}

		/// <summary>
		/// Binds the JNI name of OnTrackListener to this invoker type; java_class_ref,
		/// JniPeerMembers and ThresholdType all read it. It is the only static field with an
		/// initializer, so it is set before any static member of this type is used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/model/OnTrackListener", typeof (IOnTrackListenerInvoker));
	}

}
