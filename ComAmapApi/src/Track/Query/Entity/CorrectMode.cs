/*
 * Exposes two integer constants of a Java class and one static JNI call that maps an int to a
 * string; instances can be created but carry no managed state. The constants are C# const values,
 * so they are compiled into calling code and a change here needs every caller rebuilt. Driving is
 * 1 here while DriveMode.Driving is 0, so the two constants are not interchangeable.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='CorrectMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/CorrectMode", DoNotGenerateAcw=true)]
	public class CorrectMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='CorrectMode']/field[@name='DRIVING']"
		[Register ("DRIVING")]
		public const int Driving = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='CorrectMode']/field[@name='NONE']"
		[Register ("NONE")]
		public const int None = (int) 0;

		/// <summary>
		/// Gives other bindings the JNI handle of this Java class, taken from the shared _members
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The Java class path in this string and the type argument must name the same class; every
		/// member below relies on this table for its lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/CorrectMode", typeof (CorrectMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two report this binding's Java class and managed type to the base class, which
		/// compares them with the instance's actual type to detect managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer tells the base whether this wrapper
		/// takes over the incoming reference or leaves it to the caller.
		/// </summary>
		protected CorrectMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='CorrectMode']/constructor[@name='CorrectMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CorrectMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base already attached a Java object to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='CorrectMode']/method[@name='getMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMode", "(I)Ljava/lang/String;", "")]
		public static unsafe string? GetMode (int p0)
		{
			try {
				// p0 is passed on unchecked, so whatever Java returns for a value outside None and
				// Driving, including null, reaches the caller as is; GetString frees the returned
				// local reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMode.(I)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
