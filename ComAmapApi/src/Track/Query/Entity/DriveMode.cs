/*
 * Exposes three integer constants of a Java class, Driving 0, Riding 1 and Walking 2, and a static
 * JNI call that turns an int into a string. The constants are compiled into callers because they
 * are C# const values. The default constructor builds the Java object in the same start,
 * adopt-handle, finish order used by the other wrappers in this namespace.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/DriveMode", DoNotGenerateAcw=true)]
	public class DriveMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']/field[@name='DRIVING']"
		[Register ("DRIVING")]
		public const int Driving = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']/field[@name='RIDING']"
		[Register ("RIDING")]
		public const int Riding = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']/field[@name='WALKING']"
		[Register ("WALKING")]
		public const int Walking = (int) 2;

		/// <summary>
		/// Returns the JNI class handle held by _members, for use by code outside this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type, shared by all instances; lookups pass strings of the form
		/// name.signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/DriveMode", typeof (DriveMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Compared by the base class with the instance's real type to tell whether a managed
		/// subclass is in use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the reference now belongs to
		/// this wrapper.
		/// </summary>
		protected DriveMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']/constructor[@name='DriveMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DriveMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when the base already attached a Java object, so only one is ever created per
			// wrapper here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DriveMode']/method[@name='getDriveMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDriveMode", "(I)Ljava/lang/String;", "")]
		public static unsafe string? GetDriveMode (int p0)
		{
			try {
				// For example GetDriveMode(DriveMode.Walking) sends 2; the returned Java string's
				// local reference is taken over and freed by GetString, and a null result comes
				// back as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDriveMode.(I)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
