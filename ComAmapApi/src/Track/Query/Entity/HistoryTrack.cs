/*
 * Wraps a Java object with five properties and a static factory that builds an instance from a
 * string. Each getter and setter makes one JNI call on the Java object, so nothing is stored on
 * the managed side and every read reflects the Java object's current state. The class is sealed,
 * so all instance calls are nonvirtual and go straight to the registered Java methods.
 * Object-valued setters pass the argument's handle, or a zero handle for null, and keep the
 * argument alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/HistoryTrack", DoNotGenerateAcw=true)]
	public sealed class HistoryTrack : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the JNI class handle from _members to other bindings.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared member table; each getter and setter below finds its Java method through it by
		/// name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/HistoryTrack", typeof (HistoryTrack));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Let the base class compare this binding's Java class and managed type with the
		/// instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the factory below, wraps an existing
		/// Java reference.
		/// </summary>
		internal HistoryTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/constructor[@name='HistoryTrack' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HistoryTrack () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SetHandle adopts the new object's local reference before FinishCreateInstance
				// runs the Java constructor on it.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe int Count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='getCount' and count(parameter)=0]"
			[Register ("getCount", "()I", "")]
			get {
				try {
					// Nonvirtual calls are possible because the class is sealed; the int returns
					// directly with no reference to free.
					int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCount.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='setCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCount", "(I)V", "")]
			set {
				try {
					// The value goes to Java unchanged; no range check happens here, so a negative
					// count is passed on as is.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCount.(I)V", this, __args);
				} finally {
				}
			}
		}

		public unsafe double Distance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='getDistance' and count(parameter)=0]"
			[Register ("getDistance", "()D", "")]
			get {
				try {
					// The Java double comes back unchanged; no unit conversion is done on this
					// side.
					double __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getDistance.()D", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='setDistance' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setDistance", "(D)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDistance.(D)V", this, __args);
				} finally {
				}
			}
		}

		public unsafe TrackPoint? EndPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='getEndPoint' and count(parameter)=0]"
			[Register ("getEndPoint", "()Lcom/amap/api/track/query/entity/TrackPoint;", "")]
			get {
				try {
					// GetObject takes over the returned local reference; a zero handle yields
					// null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEndPoint.()Lcom/amap/api/track/query/entity/TrackPoint;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.TrackPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='setEndPoint' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.entity.TrackPoint']]"
			[Register ("setEndPoint", "(Lcom/amap/api/track/query/entity/TrackPoint;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, so Java receives null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEndPoint.(Lcom/amap/api/track/query/entity/TrackPoint;)V", this, __args);
				} finally {
					// Keeps value reachable until the JNI call has returned, so its handle cannot
					// be released by finalization while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe IList<global::Com.Amap.Api.Track.Query.Entity.Point>? Points {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='getPoints' and count(parameter)=0]"
			[Register ("getPoints", "()Ljava/util/ArrayList;", "")]
			get {
				try {
					// JavaList.FromJniHandle takes over the returned ArrayList reference; a zero
					// handle yields null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPoints.()Ljava/util/ArrayList;", this, null);
					return global::Android.Runtime.JavaList<global::Com.Amap.Api.Track.Query.Entity.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='setPoints' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList&lt;com.amap.api.track.query.entity.Point&gt;']]"
			[Register ("setPoints", "(Ljava/util/ArrayList;)V", "")]
			set {
				// ToLocalJniHandle creates a local JNI reference for the list that this setter
				// owns and must delete.
				var native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Track.Query.Entity.Point>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPoints.(Ljava/util/ArrayList;)V", this, __args);
				} finally {
					// Deleted in finally so the local reference is freed even when setPoints
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive until after the Java call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe TrackPoint? StartPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='getStartPoint' and count(parameter)=0]"
			[Register ("getStartPoint", "()Lcom/amap/api/track/query/entity/TrackPoint;", "")]
			get {
				try {
					// Same pattern as EndPoint: the local reference is taken over by GetObject,
					// and a Java null becomes null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStartPoint.()Lcom/amap/api/track/query/entity/TrackPoint;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.TrackPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='setStartPoint' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.entity.TrackPoint']]"
			[Register ("setStartPoint", "(Lcom/amap/api/track/query/entity/TrackPoint;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null start point is sent as a zero handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setStartPoint.(Lcom/amap/api/track/query/entity/TrackPoint;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='HistoryTrack']/method[@name='createFromData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createFromData", "(Ljava/lang/String;)Lcom/amap/api/track/query/entity/HistoryTrack;", "")]
		public static unsafe global::Com.Amap.Api.Track.Query.Entity.HistoryTrack? CreateFromData (string? p0)
		{
			// A null p0 gives a zero handle, so Java receives null; the local string reference is
			// freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The static factory returns a new Java object whose local reference GetObject
				// adopts; if Java returns null, the caller gets null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createFromData.(Ljava/lang/String;)Lcom/amap/api/track/query/entity/HistoryTrack;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.HistoryTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
