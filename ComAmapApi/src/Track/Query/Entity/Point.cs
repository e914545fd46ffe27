/*
 * Wraps a Java point object so managed code can read and write its accuracy, direction, height,
 * latitude, longitude, speed, time and string property map. It also calls the Java static
 * factories that build points from strings, a string list or a JSON array. Every member goes
 * through the single static _members table, which looks up Java methods by a "name.signature" key.
 * That signature must match the Java declaration exactly or the lookup fails. Instances come from
 * the public constructor, which creates a new Java object, or from the internal handle
 * constructor, which wraps Java objects returned by the factories.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/Point", DoNotGenerateAcw=true)]
	public sealed class Point : global::Java.Lang.Object {

		/// <summary>
		/// Binds the Java class name to this managed type once. All instance and static calls below
		/// resolve their Java methods through it, so the class string must stay in step with the
		/// Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/Point", typeof (Point));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type held by _members; no new
		/// reference is made here, so callers borrow it and must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the base Java.Lang.Object, so the base class's own JNI
		/// calls use this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this binding's Java class and managed type to the
		/// base class, so it can compare an instance's runtime type with the bound type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating an object; transfer says whether
		/// this wrapper takes over the given reference or leaves it to the caller. It is internal
		/// because the class is sealed, so no subclass chains to it.
		/// </summary>
		internal Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/constructor[@name='Point' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Point () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so the no-argument Java
			// constructor runs at most once per wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the "()V" constructor, using this.GetType() so the
				// JNI class matches the runtime type. SetHandle takes ownership of the returned
				// local reference. It must run before FinishCreateInstance, which invokes the Java
				// constructor on this already-bound peer.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Accuracy and Direction are Java floats (JNI letter F), while the other measures are
		/// doubles (D) and Time is a long (J); the letter in each key string must match the
		/// property type or the lookup fails.
		/// </summary>
		public unsafe float Accuracy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getAccuracy' and count(parameter)=0]"
			[Register ("getAccuracy", "()F", "")]
			get {
				try {
					 // Calls getAccuracy nonvirtually on this object's Java handle; a JNI float
					 // maps directly to a C# float, so nothing is converted.
					 float __ret =  _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getAccuracy.()F", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setAccuracy' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setAccuracy", "(F)V", "")]
			set {
				try {
					// A one-slot argument array on the stack carries the value to setAccuracy; it
					// needs no freeing and is gone when the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAccuracy.(F)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Every read and write goes to the Java object and this wrapper stores no copy, so a
		/// change made from Java shows on the next read.
		/// </summary>
		public unsafe float Direction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getDirection' and count(parameter)=0]"
			[Register ("getDirection", "()F", "")]
			get {
				try {
					 float __ret =  _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getDirection.()F", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setDirection' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setDirection", "(F)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The value travels as a 32-bit float; C# has no implicit double-to-float
					// conversion, so a caller holding a double must cast it before assigning.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDirection.(F)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read and written with the D-typed invokers, so the full 64-bit double crosses the JNI
		/// boundary unchanged.
		/// </summary>
		public unsafe double Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()D", "")]
			get {
				try {
					 double __ret =  _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getHeight.()D", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setHeight", "(D)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHeight.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Latitude as a double; this wrapper does no range check, so whatever Java holds or
		/// accepts passes through as is.
		/// </summary>
		public unsafe double Lat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getLat' and count(parameter)=0]"
			[Register ("getLat", "()D", "")]
			get {
				try {
					 double __ret =  _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getLat.()D", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setLat' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLat", "(D)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// setLat receives the value exactly as assigned; any range checking is up to
					// the Java side.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLat.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Longitude follows the same pattern as Lat: a double with no managed-side range check.
		/// </summary>
		public unsafe double Lng {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getLng' and count(parameter)=0]"
			[Register ("getLng", "()D", "")]
			get {
				try {
					 double __ret =  _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getLng.()D", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setLng' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLng", "(D)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLng.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Exposes the Java point's string-to-string map as a managed IDictionary.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, string> Props {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getProps' and count(parameter)=0]"
			[Register ("getProps", "()Ljava/util/Map;", "")]
			get {
				try {
					JniObjectReference __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getProps.()Ljava/util/Map;", this, null);
					// Wraps the returned Java Map in a JavaDictionary, which takes ownership of
					// the local reference, so the reference must not be deleted here.
					return JavaDictionary<string, string>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setProps' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register ("setProps", "(Ljava/util/Map;)V", "")]
			set {
				// Converts the managed dictionary into a local JNI reference before the call. The
				// finally block deletes that reference and keeps value alive, so its Java peer is
				// not collected while setProps runs.
				IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null dictionary is sent to Java as null, not as an empty map.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setProps.(Ljava/util/Map;)V", this, __args);
				} finally {
					// Runs even when setProps throws, so local references do not build up in the
					// JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Speed is a double like the coordinates, unlike the float Accuracy and Direction.
		/// </summary>
		public unsafe double Speed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getSpeed' and count(parameter)=0]"
			[Register ("getSpeed", "()D", "")]
			get {
				try {
					 double __ret =  _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getSpeed.()D", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setSpeed' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setSpeed", "(D)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSpeed.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Time is a Java long (J) carried as a 64-bit C# long without conversion; the wrapper
		/// attaches no unit to it.
		/// </summary>
		public unsafe long Time {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='getTime' and count(parameter)=0]"
			[Register ("getTime", "()J", "")]
			get {
				try {
					 long __ret =  _members.InstanceMethods.InvokeNonvirtualInt64Method ("getTime.()J", this, null);
					return __ret;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTime", "(J)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTime.(J)V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='createLoc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createLoc", "(Ljava/lang/String;)Lcom/amap/api/track/query/entity/Point;", "")]
		public static unsafe global::Com.Amap.Api.Track.Query.Entity.Point CreateLoc (string p0)
		{
			// Turns p0 into a Java string local reference; the finally block deletes it once
			// createLoc returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A static call, so no instance is needed; the full signature in the key is how
				// JNI tells this one-string createLoc from the seven-argument overload.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("createLoc.(Ljava/lang/String;)Lcom/amap/api/track/query/entity/Point;", __args);
				// Wraps the returned Java object as a Point, and the wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.Point> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='createLoc' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("createLoc", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/amap/api/track/query/entity/Point;", "")]
		public static unsafe global::Com.Amap.Api.Track.Query.Entity.Point CreateLoc (string p0, string p1, string p2, string p3, string p4, string p5, global::System.Collections.Generic.IDictionary<string, string> p6)
		{
			// All seven Java arguments are built before the try: each string gets its own local
			// reference, and the map is converted the same way as in the Props setter.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JavaDictionary<string, string>.ToLocalJniHandle (p6);
			try {
				// Slot order p0 to p6 must follow the JNI signature, six Strings then a Map;
				// swapping slots would hand Java the wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				// A null p6 goes to Java as null rather than as an empty map.
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : native_p6);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("createLoc.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Lcom/amap/api/track/query/entity/Point;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.Query.Entity.Point> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes every local reference made above on both success and exception;
				// KeepAlive then holds p6 until this point.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
				JNIEnv.DeleteLocalRef (native_p6);
				GC.KeepAlive (p6);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='createLocs' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("createLocs", "(Ljava/util/List;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Track.Query.Entity.Point> CreateLocs (global::System.Collections.Generic.IList<string> p0)
		{
			// Converts the string list into a Java List local reference, which is deleted in the
			// finally block.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java returns an ArrayList, which the next line wraps as a managed IList of Point
				// that takes over the result reference.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("createLocs.(Ljava/util/List;)Ljava/util/ArrayList;", __args);
				return JavaList<global::Com.Amap.Api.Track.Query.Entity.Point>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='Point']/method[@name='createLocs' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register ("createLocs", "(Lorg/json/JSONArray;)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Track.Query.Entity.Point> CreateLocs (global::Org.Json.JSONArray p0)
		{
			// The JSONArray is already a Java object, so its handle is passed directly and no
			// local reference is created or deleted; a null array is passed as Java null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("createLocs.(Lorg/json/JSONArray;)Ljava/util/ArrayList;", __args);
				return JavaList<global::Com.Amap.Api.Track.Query.Entity.Point>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the call completes, so the handle passed above stays
				// valid.
				GC.KeepAlive (p0);
			}
		}

	}
}
