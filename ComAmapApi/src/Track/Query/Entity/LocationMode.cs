/*
 * Exposes three integer constants of a Java class, BatterySaving 3, DeviceSensors 2 and
 * HightAccuracy 1, and a static JNI call that maps an int to a location-mode object from another
 * Java class. No constant has the value 0. Because the constants are C# const values, callers hold
 * compiled copies. Instances are built through the same two-step JNI creation used elsewhere in
 * this namespace.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/LocationMode", DoNotGenerateAcw=true)]
	public class LocationMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']/field[@name='BATTERY_SAVING']"
		[Register ("BATTERY_SAVING")]
		public const int BatterySaving = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']/field[@name='DEVICE_SENSORS']"
		[Register ("DEVICE_SENSORS")]
		public const int DeviceSensors = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']/field[@name='HIGHT_ACCURACY']"
		[Register ("HIGHT_ACCURACY")]
		public const int HightAccuracy = (int) 1;

		/// <summary>
		/// Returns the Java class handle from _members for use by other bindings.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The single lookup table for this type; member strings below are matched against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/LocationMode", typeof (LocationMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Let the base class tell this binding apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper now owns it.
		/// </summary>
		protected LocationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']/constructor[@name='LocationMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LocationMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocation uses the runtime type so a subclass gets its own Java type; the
				// handle must be set before the constructor runs.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='LocationMode']/method[@name='getLocationMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getLocationMode", "(I)Lcom/amap/api/location/AMapLocationClientOption$AMapLocationMode;", "")]
		public static unsafe global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode? GetLocationMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example GetLocationMode(LocationMode.DeviceSensors) sends 2; the value is
				// passed unchecked, so any int reaches Java.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLocationMode.(I)Lcom/amap/api/location/AMapLocationClientOption$AMapLocationMode;", __args);
				// GetObject wraps the returned Java object as the nested mode type and takes over
				// its local reference; a null result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
