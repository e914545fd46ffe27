/*
 * Mirrors the Java ProtocolType class. The integer codes Http (0) and Https (1) are C# constants,
 * so reading them makes no JNI call, while IsHttps passes an int to the Java static isHttps and
 * returns its result. The constructors either create a new Java object or wrap an existing
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ProtocolType']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/ProtocolType", DoNotGenerateAcw=true)]
	public class ProtocolType : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ProtocolType']/field[@name='HTTP']"
		[Register ("HTTP")]
		public const int Http = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ProtocolType']/field[@name='HTTPS']"
		[Register ("HTTPS")]
		public const int Https = (int) 1;

		/// <summary>
		/// Binds the Java class name to this type; IsHttps and the constructors resolve their Java
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/ProtocolType", typeof (ProtocolType));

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
		/// Protected rather than internal as in Point, because this class is not sealed and a
		/// subclass may wrap an existing reference through it.
		/// </summary>
		protected ProtocolType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ProtocolType']/constructor[@name='ProtocolType' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProtocolType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already attached, so only one Java object
			// backs this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='ProtocolType']/method[@name='isHttps' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isHttps", "(I)Z", "")]
		public static unsafe bool IsHttps (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The code is passed through unchanged and this wrapper does not compare it with
				// Http or Https itself, so the answer comes entirely from Java.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("isHttps.(I)Z", __args);
				return __result;
			} finally {
			}
		}

	}
}
