/*
 * Wraps a Java class so managed code can create instances and call its two static helpers through
 * JNI. Every call goes through the shared _members table, which finds a Java member by the
 * name-and-signature string passed to it. That string must match the Register attribute on the
 * same member, or the lookup fails at run time. String arguments become JNI local references that
 * are freed in finally blocks, and returned Java strings are converted to managed strings before
 * their references are released.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='AccuracyMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/AccuracyMode", DoNotGenerateAcw=true)]
	public class AccuracyMode : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once for the type and shared by every instance and static call below; it ties the
		/// Java class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/AccuracyMode", typeof (AccuracyMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AccuracyMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='AccuracyMode']/constructor[@name='AccuracyMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AccuracyMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this wrapper to a Java
			// object, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than typeof(AccuracyMode) lets a managed
				// subclass get its own Java peer type; SetHandle must run before
				// FinishCreateInstance, because the Java constructor is run against this wrapper's
				// handle.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='AccuracyMode']/method[@name='createAccurationMode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("createAccurationMode", "(II)Ljava/lang/String;", "")]
		public static unsafe string? CreateAccurationMode (int p0, int p1)
		{
			try {
				// p0 and p1 go in that order to match the (II) signature; GetString takes
				// ownership of the returned local reference and frees it, and a null Java result
				// becomes null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createAccurationMode.(II)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='AccuracyMode']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isValid", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsValid (string? p0)
		{
			// A null p0 gives a zero handle, so Java receives null; the local reference made here
			// is deleted in finally even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isValid.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
