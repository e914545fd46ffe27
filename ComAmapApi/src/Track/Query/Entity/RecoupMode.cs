/*
 * Mirrors the Java RecoupMode class. StraightLine (0) and Driving (1) are plain C# constants read
 * without JNI. GetMode and IsValid pass an int to the Java static methods of the same names and
 * return what Java gives back. The managed side never checks a value against the constants, so
 * both the mapping and the validity test happen in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/RecoupMode", DoNotGenerateAcw=true)]
	public class RecoupMode : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']/field[@name='DRIVING']"
		[Register ("DRIVING")]
		public const int Driving = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']/field[@name='STRAIGHT_LINE']"
		[Register ("STRAIGHT_LINE")]
		public const int StraightLine = (int) 0;

		/// <summary>
		/// Holds the JNI class binding used by both static methods and by the constructors.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/RecoupMode", typeof (RecoupMode));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating one; it is protected so subclasses of
		/// this non-sealed class can chain to it.
		/// </summary>
		protected RecoupMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']/constructor[@name='RecoupMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RecoupMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so the no-argument Java
			// constructor is not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']/method[@name='getMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMode", "(I)I", "")]
		public static unsafe int GetMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// getMode's int result is returned as is; the wrapper does not limit it to 0 or 1.
				int __result = _members.StaticMethods.InvokeInt32Method ("getMode.(I)I", __args);
				return __result;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='RecoupMode']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isValid", "(I)Z", "")]
		public static unsafe bool IsValid (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The JNI boolean becomes a C# bool; the argument is not checked against
				// StraightLine or Driving on this side.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("isValid.(I)Z", __args);
				return __result;
			} finally {
			}
		}

	}
}
