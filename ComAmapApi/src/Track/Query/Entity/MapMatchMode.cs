/*
 * Exposes a Java class's two integer constants, Mapmatch 1 and NonMapmatch 0, and a static JNI
 * call that maps an int to another int. The result is a primitive, so there is no reference to
 * free. Instances can be created through a default constructor that allocates and initialises the
 * Java object in order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='MapMatchMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/MapMatchMode", DoNotGenerateAcw=true)]
	public class MapMatchMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='MapMatchMode']/field[@name='MAPMATCH']"
		[Register ("MAPMATCH")]
		public const int Mapmatch = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='MapMatchMode']/field[@name='NON_MAPMATCH']"
		[Register ("NON_MAPMATCH")]
		public const int NonMapmatch = (int) 0;

		/// <summary>
		/// The JNI class handle, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by all calls; the Java class path here must match the Register attribute on the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/MapMatchMode", typeof (MapMatchMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Compared by the base class with the actual instance type to detect managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MapMatchMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='MapMatchMode']/constructor[@name='MapMatchMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MapMatchMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if the base already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SetHandle adopts the local reference before FinishCreateInstance runs the Java
				// constructor on it.
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='MapMatchMode']/method[@name='getMapMatchMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMapMatchMode", "(I)I", "")]
		public static unsafe int GetMapMatchMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The int returns directly; for example GetMapMatchMode(MapMatchMode.Mapmatch)
				// sends 1 and returns Java's result unchanged.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getMapMatchMode.(I)I", __args);
				return __rm;
			} finally {
			}
		}

	}
}
