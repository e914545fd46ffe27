/*
 * Wraps the Java AMapTrackClient class so that .NET code can call it through JNI. Each member puts
 * its arguments in a JniArgumentValue array on the stack, turning managed wrappers into their Java
 * handles and null into a zero handle. It then calls the matching Java method through the shared
 * _members table, keyed by name and JNI signature, and keeps the arguments alive until the call
 * returns. Lifecycle callbacks arrive either through a listener passed directly to a call or
 * through five C# events, which share one weakly held implementor that is registered with
 * SetOnTrackListener. A separate, weakly held implementor carries the custom-attribute handler.
 */
using System;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track {
	/// <summary>
	/// <para>Provides all the functionality that applications need to track a certain device like a car. This includes adding/deleting terminal and track, searching distance, history trace and accurate coordinates. In addition, it could also listen to the AMap tracking service on one's android device and get the connection status of one's trace.</para>
	/// </summary>
	/// <java-name>com/amap/api/track/AMapTrackClient</java-name>
	[global::Android.Runtime.Register ("com/amap/api/track/AMapTrackClient", DoNotGenerateAcw=true)]
	public sealed class AMapTrackClient : global::Java.Lang.Object {

		/// <summary>
		/// A lookup table for this Java class, shared by every instance and static member. It
		/// resolves the class and caches method IDs under the "name.signature" keys used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/AMapTrackClient", typeof (AMapTrackClient));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the class that _members resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report which Java class and managed type this wrapper
		/// binds to; the Java.Lang.Object base reads them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. transfer says whether this
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		internal AMapTrackClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java AMapTrackClient for the given Context. The base call starts with no
		/// handle, so a non-zero Handle here means the Java object already exists and no second one
		/// is made.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AMapTrackClient (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance produces the Java instance, SetHandle binds it to this
				// wrapper and takes ownership of the local reference, and FinishCreateInstance
				// completes construction. Binding comes before the finish step so the Java object
				// already has its managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps p0 reachable until this point, so its Java reference cannot be released
				// while only its raw handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Reads and writes the Java trackId as a 64-bit long. The nonvirtual calls target the
		/// getter and setter declared on this Java class directly.
		/// </summary>
		public unsafe long TrackId {
			[global::Android.Runtime.Register ("getTrackId", "()J", "")]
			get
			{
				const string __id = "getTrackId.()J";
				try {
					// A call with no parameters passes null for the argument pointer.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
			[global::Android.Runtime.Register ("setTrackId", "(J)V", "")]
			set
			{
				const string __id = "setTrackId.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static, so no instance is needed; it calls the Java static getVersion.
		/// </summary>
		public static unsafe string Version {
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "")]
			get
			{
				const string __id = "getVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Converts the returned java.lang.String to a .NET string and frees the local
					// reference, because ownership is transferred. A null Java result becomes
					// null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		/// <summary>
		/// Sends the request p0 and the listener p1 to Java addTerminal. The query methods below
		/// follow the same shape: handles go in parameter order, null becomes a zero handle, and
		/// nothing is returned here, so p1 is the object the Java side is given for reporting back.
		/// </summary>
		[global::Android.Runtime.Register ("addTerminal", "(Lcom/amap/api/track/query/model/AddTerminalRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void AddTerminal (global::Com.Amap.Api.Track.Query.Model.AddTerminalRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "addTerminal.(Lcom/amap/api/track/query/model/AddTerminalRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The listener interface is cast to Java.Lang.Object to reach its Handle, so an
				// implementation that is not a Java.Lang.Object subclass throws
				// InvalidCastException here.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Only raw handles were passed, so both wrappers are kept alive until the JNI call
				// has returned.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape as AddTerminal, but an AddTrackRequest goes to Java addTrack.
		/// </summary>
		[global::Android.Runtime.Register ("addTrack", "(Lcom/amap/api/track/query/model/AddTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void AddTrack (global::Com.Amap.Api.Track.Query.Model.AddTrackRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "addTrack.(Lcom/amap/api/track/query/model/AddTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape, with a DistanceRequest sent to Java queryDistance.
		/// </summary>
		[global::Android.Runtime.Register ("queryDistance", "(Lcom/amap/api/track/query/model/DistanceRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void QueryDistance (global::Com.Amap.Api.Track.Query.Model.DistanceRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "queryDistance.(Lcom/amap/api/track/query/model/DistanceRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape, with a HistoryTrackRequest sent to Java queryHistoryTrack.
		/// </summary>
		[global::Android.Runtime.Register ("queryHistoryTrack", "(Lcom/amap/api/track/query/model/HistoryTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void QueryHistoryTrack (global::Com.Amap.Api.Track.Query.Model.HistoryTrackRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "queryHistoryTrack.(Lcom/amap/api/track/query/model/HistoryTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape, with a LatestPointRequest sent to Java queryLatestPoint.
		/// </summary>
		[global::Android.Runtime.Register ("queryLatestPoint", "(Lcom/amap/api/track/query/model/LatestPointRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void QueryLatestPoint (global::Com.Amap.Api.Track.Query.Model.LatestPointRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "queryLatestPoint.(Lcom/amap/api/track/query/model/LatestPointRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape, with a QueryTerminalRequest sent to Java queryTerminal.
		/// </summary>
		[global::Android.Runtime.Register ("queryTerminal", "(Lcom/amap/api/track/query/model/QueryTerminalRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void QueryTerminal (global::Com.Amap.Api.Track.Query.Model.QueryTerminalRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "queryTerminal.(Lcom/amap/api/track/query/model/QueryTerminalRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape, with a QueryTrackRequest sent to Java queryTerminalTrack; the request type
		/// differs from the name of the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("queryTerminalTrack", "(Lcom/amap/api/track/query/model/QueryTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V", "")]
		public unsafe void QueryTerminalTrack (global::Com.Amap.Api.Track.Query.Model.QueryTrackRequest p0, global::Com.Amap.Api.Track.Query.Model.IOnTrackListener p1)
		{
			const string __id = "queryTerminalTrack.(Lcom/amap/api/track/query/model/QueryTrackRequest;Lcom/amap/api/track/query/model/OnTrackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Passes the int unchanged to Java setCacheSize. No range check is made on the managed
		/// side.
		/// </summary>
		[global::Android.Runtime.Register ("setCacheSize", "(I)V", "")]
		public unsafe void SetCacheSize (int p0)
		{
			const string __id = "setCacheSize.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Both ints are passed unchanged, p0 as the first Java parameter and p1 as the second, so
		/// the order of the arguments matters.
		/// </summary>
		[global::Android.Runtime.Register ("setInterval", "(II)V", "")]
		public unsafe void SetInterval (int p0, int p1)
		{
			const string __id = "setInterval.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Passes the int unchanged to Java setLocationMode; the managed side does not restrict the
		/// values.
		/// </summary>
		[global::Android.Runtime.Register ("setLocationMode", "(I)V", "")]
		public unsafe void SetLocationMode (int p0)
		{
			const string __id = "setLocationMode.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Registers p0 as the Java custom-attribute listener, or passes a zero handle when p0 is
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("setOnCustomAttributeListener", "(Lcom/amap/api/track/OnCustomAttributeListener;)V", "")]
		public unsafe void SetOnCustomAttributeListener (global::Com.Amap.Api.Track.IOnCustomAttributeListener p0)
		{
			const string __id = "setOnCustomAttributeListener.(Lcom/amap/api/track/OnCustomAttributeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Returns the implementor held in weak_implementor_CustomAttribute, or null when none was
		/// stored or it has been collected. The setter wraps the value in a new WeakReference that
		/// tracks resurrection, so this property does not keep the implementor alive on its own.
		/// </summary>
		IOnCustomAttributeListenerImplementor ImplCustomAttribute {
			get {
				if (weak_implementor_CustomAttribute == null || !weak_implementor_CustomAttribute.IsAlive)
					return null;
				return weak_implementor_CustomAttribute.Target as IOnCustomAttributeListenerImplementor;
			}
			set {
				weak_implementor_CustomAttribute = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// The getter returns the current implementor's handler, or null when there is no
		/// implementor. The setter reuses a live implementor or creates and stores a new one, then
		/// assigns the handler. Because the implementor is held weakly, once it has been collected
		/// the getter returns null again, even though a handler was set.
		/// </summary>
		public CustomAttributeHandler CustomAttribute {
			get {
				var impl = ImplCustomAttribute;
				return impl == null ? null : impl.Handler;
			}
			set {
				var impl = ImplCustomAttribute;
				if (impl == null) {
					impl = new IOnCustomAttributeListenerImplementor ();
					ImplCustomAttribute = impl;
				}
				impl.Handler = value;
			}
		}

		IOnCustomAttributeListenerImplementor __CreateIOnCustomAttributeListenerImplementor()
		{
			return new IOnCustomAttributeListenerImplementor ();
		}

		/// <summary>
		/// Weak link to the custom-attribute implementor, read and written only through
		/// ImplCustomAttribute.
		/// </summary>
		WeakReference weak_implementor_CustomAttribute;

		WeakReference weak_implementor_SetOnCustomAttributeListener;

		/// <summary>
		/// Registers p0 as the Java lifecycle listener. The events below call this with their
		/// shared implementor when a handler is added and none is held, and with null when removal
		/// leaves the implementor empty.
		/// </summary>
		[global::Android.Runtime.Register ("setOnTrackListener", "(Lcom/amap/api/track/OnTrackLifecycleListener;)V", "")]
		public unsafe void SetOnTrackListener (global::Com.Amap.Api.Track.IOnTrackLifecycleListener p0)
		{
			const string __id = "setOnTrackListener.(Lcom/amap/api/track/OnTrackLifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One weakly held lifecycle implementor shared by all five events below, so they reach
		/// Java through a single listener registration.
		/// </summary>
		WeakReference weak_implementor_SetOnTrackListener;

		/// <summary>
		/// Adding a handler creates an implementor through
		/// __CreateIOnTrackLifecycleListenerImplementor if none is live, registers it with
		/// SetOnTrackListener, and then attaches value to its bind-service slot. Removing a handler
		/// detaches value, and when __IsEmpty reports the implementor empty, the Java listener is
		/// cleared with SetOnTrackListener(null).
		/// </summary>
		public event EventHandler<Com.Amap.Api.Track.BindServiceCallbackEventArgs> BindServiceCallback {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor> (
						ref weak_implementor_SetOnTrackListener,
						__CreateIOnTrackLifecycleListenerImplementor,
						SetOnTrackListener,
						impl => impl.OnBindServiceCallbackHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor>(
						ref weak_implementor_SetOnTrackListener,
						Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor.__IsEmpty,
						v => SetOnTrackListener (null),
						impl => impl.OnBindServiceCallbackHandler -= value);
			}
		}

		/// <summary>
		/// Works like BindServiceCallback on the same shared implementor; only the handler slot is
		/// different.
		/// </summary>
		public event EventHandler<Com.Amap.Api.Track.StartGatherCallbackEventArgs> StartGatherCallback {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor> (
						ref weak_implementor_SetOnTrackListener,
						__CreateIOnTrackLifecycleListenerImplementor,
						SetOnTrackListener,
						impl => impl.OnStartGatherCallbackHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor>(
						ref weak_implementor_SetOnTrackListener,
						Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor.__IsEmpty,
						v => SetOnTrackListener (null),
						impl => impl.OnStartGatherCallbackHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove path through the shared implementor, using the start-track handler
		/// slot.
		/// </summary>
		public event EventHandler<Com.Amap.Api.Track.StartTrackCallbackEventArgs> StartTrackCallback {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor> (
						ref weak_implementor_SetOnTrackListener,
						__CreateIOnTrackLifecycleListenerImplementor,
						SetOnTrackListener,
						impl => impl.OnStartTrackCallbackHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor>(
						ref weak_implementor_SetOnTrackListener,
						Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor.__IsEmpty,
						v => SetOnTrackListener (null),
						impl => impl.OnStartTrackCallbackHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove path, using the stop-gather handler slot, so handlers of the other
		/// events stay attached.
		/// </summary>
		public event EventHandler<Com.Amap.Api.Track.StopGatherCallbackEventArgs> StopGatherCallback {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor> (
						ref weak_implementor_SetOnTrackListener,
						__CreateIOnTrackLifecycleListenerImplementor,
						SetOnTrackListener,
						impl => impl.OnStopGatherCallbackHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor>(
						ref weak_implementor_SetOnTrackListener,
						Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor.__IsEmpty,
						v => SetOnTrackListener (null),
						impl => impl.OnStopGatherCallbackHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove path, using the stop-track handler slot of the shared implementor.
		/// </summary>
		public event EventHandler<Com.Amap.Api.Track.StopTrackCallbackEventArgs> StopTrackCallback {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor> (
						ref weak_implementor_SetOnTrackListener,
						__CreateIOnTrackLifecycleListenerImplementor,
						SetOnTrackListener,
						impl => impl.OnStopTrackCallbackHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Amap.Api.Track.IOnTrackLifecycleListener, Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor>(
						ref weak_implementor_SetOnTrackListener,
						Com.Amap.Api.Track.IOnTrackLifecycleListenerImplementor.__IsEmpty,
						v => SetOnTrackListener (null),
						impl => impl.OnStopTrackCallbackHandler -= value);
			}
		}

		/// <summary>
		/// Each lifecycle implementor is built with this client, unlike the custom-attribute
		/// implementor, which takes no argument.
		/// </summary>
		IOnTrackLifecycleListenerImplementor __CreateIOnTrackLifecycleListenerImplementor()
		{
			return new IOnTrackLifecycleListenerImplementor (this);
		}

		/// <summary>
		/// Passes the int unchanged to Java setProtocolType.
		/// </summary>
		[global::Android.Runtime.Register ("setProtocolType", "(I)V", "")]
		public unsafe void SetProtocolType (int p0)
		{
			const string __id = "setProtocolType.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The listener goes straight into this call as its own argument; the events and their
		/// shared implementor take no part in it.
		/// </summary>
		[global::Android.Runtime.Register ("startGather", "(Lcom/amap/api/track/OnTrackLifecycleListener;)V", "")]
		public unsafe void StartGather (global::Com.Amap.Api.Track.IOnTrackLifecycleListener p0)
		{
			const string __id = "startGather.(Lcom/amap/api/track/OnTrackLifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// TrackParam goes first and the listener second, matching the Java signature. Either one
		/// may be null and is then sent as a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("startTrack", "(Lcom/amap/api/track/TrackParam;Lcom/amap/api/track/OnTrackLifecycleListener;)V", "")]
		public unsafe void StartTrack (global::Com.Amap.Api.Track.TrackParam p0, global::Com.Amap.Api.Track.IOnTrackLifecycleListener p1)
		{
			const string __id = "startTrack.(Lcom/amap/api/track/TrackParam;Lcom/amap/api/track/OnTrackLifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same shape as StartGather: one listener handle passed directly to Java stopGather.
		/// </summary>
		[global::Android.Runtime.Register ("stopGather", "(Lcom/amap/api/track/OnTrackLifecycleListener;)V", "")]
		public unsafe void StopGather (global::Com.Amap.Api.Track.IOnTrackLifecycleListener p0)
		{
			const string __id = "stopGather.(Lcom/amap/api/track/OnTrackLifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same argument order as StartTrack, with TrackParam first and the listener second, but
		/// sent to Java stopTrack.
		/// </summary>
		[global::Android.Runtime.Register ("stopTrack", "(Lcom/amap/api/track/TrackParam;Lcom/amap/api/track/OnTrackLifecycleListener;)V", "")]
		public unsafe void StopTrack (global::Com.Amap.Api.Track.TrackParam p0, global::Com.Amap.Api.Track.IOnTrackLifecycleListener p1)
		{
			const string __id = "stopTrack.(Lcom/amap/api/track/TrackParam;Lcom/amap/api/track/OnTrackLifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
