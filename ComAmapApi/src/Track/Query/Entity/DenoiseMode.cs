/*
 * Exposes a Java class's two integer constants, Denose as 1 and NonDenose as 0, and one static JNI
 * call that maps an int to another int. Because the result is a primitive, that call has no
 * reference to free. Instances can be created through the default constructor, which allocates and
 * initialises the Java object in two steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DenoiseMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/DenoiseMode", DoNotGenerateAcw=true)]
	public class DenoiseMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DenoiseMode']/field[@name='DENOSE']"
		[Register ("DENOSE")]
		public const int Denose = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DenoiseMode']/field[@name='NON_DENOSE']"
		[Register ("NON_DENOSE")]
		public const int NonDenose = (int) 0;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared lookup table for the Java class; the signature strings used with it below must
		/// match each member's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/DenoiseMode", typeof (DenoiseMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the base class tell this binding apart from a managed subclass by comparing these
		/// with the instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DenoiseMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DenoiseMode']/constructor[@name='DenoiseMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DenoiseMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists, so the constructor
			// stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Start allocates the Java object for the runtime type, SetHandle adopts its local
				// reference, and Finish runs the ()V constructor; Finish cannot come before
				// SetHandle.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='DenoiseMode']/method[@name='getDenoseMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDenoseMode", "(I)I", "")]
		public static unsafe int GetDenoseMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java int comes back directly as the result; for example
				// GetDenoseMode(DenoiseMode.Denose) sends 1 and returns whatever Java maps it to,
				// with no conversion on this side.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getDenoseMode.(I)I", __args);
				return __rm;
			} finally {
			}
		}

	}
}
