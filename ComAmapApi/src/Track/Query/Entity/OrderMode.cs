/*
 * Exposes a Java class's two integer constants, NewFirst 1 and OldFirst 0, and a static JNI call
 * that maps an int to another int. Constants are compiled into callers as C# const values. The
 * default constructor creates the Java object by allocating it, adopting its handle, then running
 * its constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Track.Query.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='OrderMode']"
	[global::Android.Runtime.Register ("com/amap/api/track/query/entity/OrderMode", DoNotGenerateAcw=true)]
	public class OrderMode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='OrderMode']/field[@name='NEW_FIRST']"
		[Register ("NEW_FIRST")]
		public const int NewFirst = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='OrderMode']/field[@name='OLD_FIRST']"
		[Register ("OLD_FIRST")]
		public const int OldFirst = (int) 0;

		/// <summary>
		/// Gives other bindings this Java class's JNI handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The member table shared by the constructor and the static call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/query/entity/OrderMode", typeof (OrderMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Let the base class detect a managed subclass by comparing these with the actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns it.
		/// </summary>
		protected OrderMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='OrderMode']/constructor[@name='OrderMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OrderMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.entity']/class[@name='OrderMode']/method[@name='getMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getMode", "(I)I", "")]
		public static unsafe int GetMode (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// p0 is passed unchecked; for example GetMode(OrderMode.OldFirst) sends 0 and
				// returns Java's int directly, with no reference to free.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getMode.(I)I", __args);
				return __rm;
			} finally {
			}
		}

	}
}
