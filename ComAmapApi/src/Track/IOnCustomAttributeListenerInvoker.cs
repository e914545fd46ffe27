/*
 * Wraps a Java object that implements OnCustomAttributeListener so managed code can call it, and
 * supplies the native callback through which Java reaches a managed implementation. Construction
 * checks the Java type and caches a global reference to the object's class. The method ID is
 * looked up from that class on first use, and Dispose releases the reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amap.Api.Track {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnCustomAttributeListener']"
	[Register ("com/amap/api/track/OnCustomAttributeListener", DoNotGenerateAcw=true)]
	internal class IOnCustomAttributeListenerInvoker : global::Java.Lang.Object, IOnCustomAttributeListener {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/OnCustomAttributeListener", typeof (IOnCustomAttributeListenerInvoker));

		/// <summary>
		/// This is a per-instance global reference, owned by this invoker and released in Dispose.
		/// It is distinct from the static java_class_ref of the interface type.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// The delegate is created once per process and then reused, so the native-side
		/// registration always sees the same instance.
		/// </summary>
		static Delegate cb_onTrackAttributeCallback;
		/// <summary>
		/// Zero until the first OnTrackAttributeCallback call fills it in. Because it is cached per
		/// instance, each wrapped object looks the method up once.
		/// </summary>
		IntPtr id_onTrackAttributeCallback;


		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IOnCustomAttributeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnCustomAttributeListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects any handle whose Java object does not implement the interface, before the base
		/// constructor takes it. The exception names both the actual and the expected Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.track.OnCustomAttributeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the cached global class reference only when one exists, then zeroes it so a
			// repeated Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnCustomAttributeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. Promoting it to a global one lets it
			// outlive this JNI frame, and the local reference is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate GetOnTrackAttributeCallbackHandler ()
		{
			// Wraps the static n_OnTrackAttributeCallback in a JNI-callable delegate on first
			// request and caches it for later requests.
			if (cb_onTrackAttributeCallback == null)
				cb_onTrackAttributeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OnTrackAttributeCallback);
			return cb_onTrackAttributeCallback;
		}

		static IntPtr n_OnTrackAttributeCallback (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed implementation behind the Java object without taking ownership of
			// its reference.
			global::Com.Amap.Api.Track.IOnCustomAttributeListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Track.IOnCustomAttributeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the returned dictionary into a new local Java Map reference for the Java
			// caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.OnTrackAttributeCallback ());
		}

		public global::System.Collections.Generic.IDictionary<string, string> OnTrackAttributeCallback ()
		{
			// Resolves the method ID lazily against the object's actual class, using the JNI
			// signature that returns a java.util.Map.
			if (id_onTrackAttributeCallback == IntPtr.Zero)
				id_onTrackAttributeCallback = JNIEnv.GetMethodID (class_ref, "onTrackAttributeCallback", "()Ljava/util/Map;");
			// Calls the Java method and converts the returned Map into an IDictionary.
			// TransferLocalRef passes the returned local reference to the converter.
			return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_onTrackAttributeCallback), JniHandleOwnership.TransferLocalRef);
		}
	}
}
