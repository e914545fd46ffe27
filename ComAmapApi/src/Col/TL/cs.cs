/*
 * Exposes a Java class's request settings to managed code: timeouts, URLs, parameter and header
 * maps, body bytes and a proxy. Each member that Java may override has three parts: a lazily
 * cached static delegate, an n_ callback that Java invokes on a managed subclass, and a managed
 * accessor that calls the Java method through the static _members table. SetConnectionTimeout,
 * SetProxy, K and the SoTimeout setter call this class's Java code non-virtually, so Java
 * overrides are bypassed. Params, RequestHead and URL are abstract; CsInvoker implements them for
 * Java instances by calling back into Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Col.TL {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']"
	[global::Android.Runtime.Register ("com/amap/api/col/tl/cs", DoNotGenerateAcw=true)]
	public abstract class Cs : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/field[@name='DEFAULT_RETRY_TIMEOUT']"
		[Register ("DEFAULT_RETRY_TIMEOUT")]
		public const int DefaultRetryTimeout = (int) 5000;

		/// <summary>
		/// Creates a new Java instance from a managed subclass using the no-argument Java
		/// constructor and the runtime type from GetType().
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Cs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer already wraps an existing Java object, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// StartCreateInstance obtains the Java object, SetHandle binds it to this peer and
				// takes over the local reference, and FinishCreateInstance completes construction;
				// the handle is bound before finishing so the peer is registered while the Java
				// constructor runs.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getConntectionTimeout;
		/// <summary>
		/// Named as the third Register argument on ConntectionTimeout, so the runtime calls it to
		/// get the native callback when a managed subclass overrides the getter; the delegate is
		/// built on first use and reused afterwards.
		/// </summary>
		static Delegate GetGetConntectionTimeoutHandler ()
		{
			if (cb_getConntectionTimeout == null)
				cb_getConntectionTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConntectionTimeout);
			return cb_getConntectionTimeout;
		}

		/// <summary>
		/// Java calls this on a managed subclass; it finds the managed peer for native__this
		/// without taking ownership of the reference and returns the overridden property.
		/// </summary>
		static int n_GetConntectionTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConntectionTimeout;
		}

		public virtual unsafe int ConntectionTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getConntectionTimeout' and count(parameter)=0]"
			[Register ("getConntectionTimeout", "()I", "GetGetConntectionTimeoutHandler")]
			get {
				try {
					// Called as a virtual Java method, so an override in a Java subclass or in a
					// managed subclass (via n_GetConntectionTimeout) supplies the value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getConntectionTimeout.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getIPV6URL;
		static Delegate GetGetIPV6URLHandler ()
		{
			if (cb_getIPV6URL == null)
				cb_getIPV6URL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIPV6URL);
			return cb_getIPV6URL;
		}

		static IntPtr n_GetIPV6URL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string into a new Java string reference that is returned to the
			// Java caller.
			return JNIEnv.NewString (__this.IPV6URL);
		}

		public virtual unsafe string? IPV6URL {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getIPV6URL' and count(parameter)=0]"
			[Register ("getIPV6URL", "()Ljava/lang/String;", "GetGetIPV6URLHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getIPV6URL.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the Java local reference after
					// copying the text into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_isIgnoreGZip;
		static Delegate GetIsIgnoreGZipHandler ()
		{
			if (cb_isIgnoreGZip == null)
				cb_isIgnoreGZip = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIgnoreGZip);
			return cb_isIgnoreGZip;
		}

		static bool n_IsIgnoreGZip (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsIgnoreGZip;
		}

		public virtual unsafe bool IsIgnoreGZip {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='isIgnoreGZip' and count(parameter)=0]"
			[Register ("isIgnoreGZip", "()Z", "GetIsIgnoreGZipHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isIgnoreGZip.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_isSupportIPV6;
		static Delegate GetIsSupportIPV6Handler ()
		{
			if (cb_isSupportIPV6 == null)
				cb_isSupportIPV6 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSupportIPV6);
			return cb_isSupportIPV6;
		}

		static bool n_IsSupportIPV6 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSupportIPV6;
		}

		public virtual unsafe bool IsSupportIPV6 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='isSupportIPV6' and count(parameter)=0]"
			[Register ("isSupportIPV6", "()Z", "GetIsSupportIPV6Handler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSupportIPV6.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getParams;
		static Delegate GetGetParamsHandler ()
		{
			if (cb_getParams == null)
				cb_getParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParams);
			return cb_getParams;
		}

		static IntPtr n_GetParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the subclass's managed dictionary into a Java Map handle for the Java
			// caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Params);
		}

		/// <summary>
		/// Must be implemented by a managed subclass; Java reaches the implementation through
		/// n_GetParams.
		/// </summary>
		public abstract global::System.Collections.Generic.IDictionary<string, string>? Params {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getParams' and count(parameter)=0]"
			[Register ("getParams", "()Ljava/util/Map;", "GetGetParamsHandler")]
			get;
		}

		static Delegate? cb_getRequestHead;
		static Delegate GetGetRequestHeadHandler ()
		{
			if (cb_getRequestHead == null)
				cb_getRequestHead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestHead);
			return cb_getRequestHead;
		}

		static IntPtr n_GetRequestHead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.RequestHead);
		}

		public abstract global::System.Collections.Generic.IDictionary<string, string>? RequestHead {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getRequestHead' and count(parameter)=0]"
			[Register ("getRequestHead", "()Ljava/util/Map;", "GetGetRequestHeadHandler")]
			get;
		}

		/// <summary>
		/// Not virtual in C#: the getter uses virtual Java dispatch, while the setter always runs
		/// this class's own Java setSoTimeout.
		/// </summary>
		public unsafe int SoTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getSoTimeout' and count(parameter)=0]"
			[Register ("getSoTimeout", "()I", "GetGetSoTimeoutHandler")]
			get {
				const string __id = "getSoTimeout.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='setSoTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSoTimeout", "(I)V", "")]
			set {
				const string __id = "setSoTimeout.(I)V";
				try {
					// One stack-allocated argument slot holding the int; it lives only for the
					// duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getURL;
		static Delegate GetGetURLHandler ()
		{
			if (cb_getURL == null)
				cb_getURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetURL);
			return cb_getURL;
		}

		static IntPtr n_GetURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.URL);
		}

		/// <summary>
		/// Declared non-nullable; a subclass supplies the value that n_GetURL turns into a Java
		/// string.
		/// </summary>
		public abstract string URL {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getURL' and count(parameter)=0]"
			[Register ("getURL", "()Ljava/lang/String;", "GetGetURLHandler")]
			get;
		}

		static Delegate? cb_getEntityBytes;
		static Delegate GetGetEntityBytesHandler ()
		{
			if (cb_getEntityBytes == null)
				cb_getEntityBytes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntityBytes);
			return cb_getEntityBytes;
		}

		static IntPtr n_GetEntityBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed bytes into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetEntityBytes ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getEntityBytes' and count(parameter)=0]"
		[Register ("getEntityBytes", "()[B", "GetGetEntityBytesHandler")]
		public virtual unsafe byte[]? GetEntityBytes ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntityBytes.()[B", this, null);
				// GetArray copies the Java byte[] into a managed byte array and releases the local
				// reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_j;
		static Delegate GetJHandler ()
		{
			if (cb_j == null)
				cb_j = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_J);
			return cb_j;
		}

		static IntPtr n_J (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Col.TL.Cs __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Col.TL.Cs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to J so that a managed override is returned to the Java caller as a Java
			// string.
			return JNIEnv.NewString (__this.J ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()Ljava/lang/String;", "GetJHandler")]
		protected virtual unsafe string? J ()
		{
			try {
				// Calls Java's j() virtually and converts the result to a managed string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("j.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='k' and count(parameter)=0]"
		[Register ("k", "()Z", "")]
		protected unsafe bool K ()
		{
			const string __id = "k.()Z";
			try {
				// Non-virtual, so this class's own Java k() runs even when a subclass overrides
				// it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='setConnectionTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setConnectionTimeout", "(I)V", "")]
		public unsafe void SetConnectionTimeout (int p0)
		{
			const string __id = "setConnectionTimeout.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Passes p0 to this class's own Java setConnectionTimeout, bypassing overrides.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='setProxy' and count(parameter)=1 and parameter[1][@type='java.net.Proxy']]"
		[Register ("setProxy", "(Ljava/net/Proxy;)V", "")]
		public unsafe void SetProxy (global::Java.Net.Proxy? p0)
		{
			const string __id = "setProxy.(Ljava/net/Proxy;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null proxy is passed as a null Java reference; otherwise the proxy's existing
				// handle is passed without transferring ownership.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// JNI class handle for com/amap/api/col/tl/cs; new hides the inherited class_ref so this
		/// class's own handle is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class and managed type these member lookups belong to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this peer takes over the given
		/// reference.
		/// </summary>
		protected Cs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member lookup table for com/amap/api/col/tl/cs, shared by every instance so each method
		/// ID is looked up once per type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/col/tl/cs", typeof (global::Com.Amap.Api.Col.TL.Cs));
	}

	/// <summary>
	/// Concrete subclass that wraps a Java instance of the abstract class, so the abstract members
	/// can be called from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/amap/api/col/tl/cs", DoNotGenerateAcw=true)]
	internal class CsInvoker : global::Com.Amap.Api.Col.TL.Cs {
		public CsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::System.Collections.Generic.IDictionary<string, string>? Params {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getParams' and count(parameter)=0]"
			[Register ("getParams", "()Ljava/util/Map;", "GetGetParamsHandler")]
			get {
				const string __id = "getParams.()Ljava/util/Map;";
				try {
					// InvokeAbstractObjectMethod dispatches to the Java object's own getParams;
					// FromJniHandle wraps the returned Map and releases the local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::System.Collections.Generic.IDictionary<string, string>? RequestHead {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getRequestHead' and count(parameter)=0]"
			[Register ("getRequestHead", "()Ljava/util/Map;", "GetGetRequestHeadHandler")]
			get {
				const string __id = "getRequestHead.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Same path as Params, reading the Java object's getRequestHead map.
					return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe string URL {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.col.tl']/class[@name='cs']/method[@name='getURL' and count(parameter)=0]"
			[Register ("getURL", "()Ljava/lang/String;", "GetGetURLHandler")]
			get {
				const string __id = "getURL.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Reads the Java object's getURL and copies the result into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
		/// <summary>
		/// Separate table bound to CsInvoker, so ThresholdType reports the invoker type and not Cs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/col/tl/cs", typeof (CsInvoker));
	}
}
