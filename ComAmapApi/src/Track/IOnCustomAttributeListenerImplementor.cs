/*
 * Gives Java a listener object whose onTrackAttributeCallback runs the managed delegate stored in
 * Handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amap.Api.Track {

	[global::Android.Runtime.Register ("mono/com/amap/api/track/OnCustomAttributeListenerImplementor")]
	internal sealed class IOnCustomAttributeListenerImplementor : global::Java.Lang.Object, IOnCustomAttributeListener {
		/// <summary>
		/// The Handler field may stay null, and the callback then returns a null dictionary.
		/// </summary>
		public CustomAttributeHandler Handler;
		public IOnCustomAttributeListenerImplementor ()
			: base (
				JNIEnv.StartCreateInstance ("mono/com/amap/api/track/OnCustomAttributeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		}

		public global::System.Collections.Generic.IDictionary<string, string> OnTrackAttributeCallback ()
		{
			// Copying the field to a local means a concurrent reset to null cannot happen between
			// the null check and the call.
			var __h = Handler;
			return __h != null ? __h () : default (global::System.Collections.Generic.IDictionary<string, string>);
		}

		/// <summary>
		/// Reports whether no delegate is attached.
		/// </summary>
		internal static bool __IsEmpty (IOnCustomAttributeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
