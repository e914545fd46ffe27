/*
 * Wraps a Java object that holds a single Point, plus a static factory that builds one from a
 * string. The Point property reads and writes through JNI on each access, so the managed wrapper
 * keeps no copy. The class is sealed, so instance calls are nonvirtual. References passed into
 * Java are kept alive until the call returns, and the factory's string reference is freed in a
 * finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LatestPoint']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/LatestPoint", DoNotGenerateAcw=true)]
	public sealed class LatestPoint : global::Java.Lang.Object {
		/// <summary>
		/// Gives other bindings this Java class's JNI handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by every instance; the signature strings below must match the Register
		/// attributes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/LatestPoint", typeof (LatestPoint));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reported to the base class so it can detect a managed subclass by comparing them with
		/// the actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only code in this assembly wraps an existing Java object this way.
		/// </summary>
		internal LatestPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LatestPoint']/constructor[@name='LatestPoint' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LatestPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three steps must run in this order: allocate, adopt the local reference,
				// then run the ()V constructor.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe global::Com.Amap.Api.Track.Query.Entity.Point? Point {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LatestPoint']/method[@name='getPoint' and count(parameter)=0]"
			[Register ("getPoint", "()Lcom/amap/api/track/query/entity/Point;", "")]
			get {
				try {
					// GetObject adopts the returned local reference; a Java null becomes null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPoint.()Lcom/amap/api/track/query/entity/Point;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LatestPoint']/method[@name='setPoint' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.entity.Point']]"
			[Register ("setPoint", "(Lcom/amap/api/track/query/entity/Point;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a zero handle, so Java receives null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPoint.(Lcom/amap/api/track/query/entity/Point;)V", this, __args);
				} finally {
					// Holds value reachable until setPoint has returned, so its handle stays valid
					// during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LatestPoint']/method[@name='createFromData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createFromData", "(Ljava/lang/String;)Lcom/amap/api/track/query/entity/LatestPoint;", "")]
		public static unsafe global::Com.Amap.Api.Track.Query.Entity.LatestPoint? CreateFromData (string? p0)
		{
			// Converts p0 to a local Java string, or a zero handle when p0 is null; it is deleted
			// in finally even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createFromData.(Ljava/lang/String;)Lcom/amap/api/track/query/entity/LatestPoint;", __args);
				// The factory result's local reference is taken over by GetObject, and a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.LatestPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
