/*
 * Mirrors the Java ThresholdMode class. GpsThreshold (20) and GpsWifiThreshold (100) are C#
 * constants readable without JNI, and GetThresholdMode passes an int to the Java static
 * getThresholdMode and returns its int result. Because the constants are compile-time values, code
 * built against them keeps the numbers it was compiled with even if the Java fields change.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ThresholdMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/ThresholdMode", DoNotGenerateAcw=true)]
	public class ThresholdMode : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ThresholdMode']/field[@name='GPS_THRESHOLD']"
		[Register ("GPS_THRESHOLD")]
		public const int GpsThreshold = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ThresholdMode']/field[@name='GPS_WIFI_THRESHOLD']"
		[Register ("GPS_WIFI_THRESHOLD")]
		public const int GpsWifiThreshold = (int) 100;

		/// <summary>
		/// JNI class binding for this type, shared by the constructors and GetThresholdMode.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/ThresholdMode", typeof (ThresholdMode));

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
		/// Wraps an existing Java reference without creating one; it is protected because the class
		/// can be subclassed.
		/// </summary>
		protected ThresholdMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ThresholdMode']/constructor[@name='ThresholdMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThresholdMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Avoids running the Java constructor again when a handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ThresholdMode']/method[@name='getThresholdMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getThresholdMode", "(I)I", "")]
		public static unsafe int GetThresholdMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java return value comes back unchanged; the wrapper does not map it onto
				// either constant.
				int __result = _members.StaticMethods.InvokeInt32Method ("getThresholdMode.(I)I", __args);
				return __result;
			} finally {
			}
		}

	}
}
