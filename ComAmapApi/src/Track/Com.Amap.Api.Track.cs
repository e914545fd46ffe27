/*
 * Managed wrappers over Java classes of the track library, reached through JNI: a sealed Android
 * Service peer and an ErrorCode peer with a static lookup and two nested holders of constants.
 * Each of the four types keeps its own static JniPeerMembers, built from its JNI class name. The
 * class_ref, ThresholdClass and ThresholdType members all read from that object, and every
 * constructor and method call goes through its InstanceMethods or StaticMethods. An instance gets
 * its Java object in one of two ways: it adopts an existing handle through the (IntPtr,
 * JniHandleOwnership) constructor, or the parameterless constructor creates a new one in three
 * steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Amap.Api.Track {
	/// <summary>
	/// DoNotGenerateAcw binds this type to the existing Java class instead of emitting a Java
	/// wrapper for it. The class is sealed and both lifecycle overrides are sealed, so the Java
	/// implementation's behaviour always runs.
	/// </summary>
	[Register ("com/amap/api/track/AMapTrackService", DoNotGenerateAcw=true)]
	public sealed class AMapTrackService : global::Android.App.Service {
		/// <summary>
		/// The new modifier hides the base class_ref. It returns the JNI class handle held by
		/// _members and creates no new reference, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object machinery uses this member to resolve constructors and methods
		/// against this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this binding's own Java class handle
		/// and managed type. They are read from the same _members, so the two always describe the
		/// same pair.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer value says whether this peer
		/// takes over that reference or leaves the caller's reference alone. No Java constructor
		/// runs here.
		/// </summary>
		internal AMapTrackService (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI name must match the Java class exactly, because every member lookup in this
		/// class resolves against it. The static field initializer runs before any instance or
		/// static member of this type can use _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/AMapTrackService", typeof (AMapTrackService));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track']/class[@name='AMapTrackService']/constructor[@name='AMapTrackService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AMapTrackService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached to this peer, so the
			// constructor returns early instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The order of the three steps matters. StartCreateInstance allocates the Java object
			// for the runtime type. SetHandle then attaches the returned local reference, with
			// this peer taking ownership of it. FinishCreateInstance runs the Java "()V"
			// constructor on `this`, which needs the handle already set. The empty finally holds
			// no cleanup.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
#pragma warning disable 0436

		/// <summary>
		/// Marshals the Intent to a JNI argument, calls the Java onBind, and wraps the returned
		/// reference as an IBinder. The managed result is whatever object the Java method hands
		/// back.
		/// </summary>
		[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public sealed override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent p0)
		{
			try {
				// A single stack-allocated argument slot is enough because onBind takes exactly
				// one parameter. The slot lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is passed to Java as a null reference (IntPtr.Zero). Otherwise the
				// cast to Java.Lang.Object exposes the peer's JNI handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The nonvirtual call dispatches straight to the Java AMapTrackService.onBind. The
				// key joins the method name and its JNI signature with a dot, and it must match
				// the Java declaration exactly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
				// TransferLocalRef hands the local reference returned by JNI to the new managed
				// wrapper, so it is not leaked or deleted twice.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Intent peer reachable until the Java call has returned. Otherwise the
				// collector could finalize it while Java still uses its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Forwards to the Java onDestroy with no arguments. The nonvirtual dispatch keeps the Java
		/// class's own teardown as the code that runs.
		/// </summary>
		[global::Android.Runtime.Register ("onDestroy", "()V", "")]
		public sealed override unsafe void OnDestroy ()
		{
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onDestroy.()V", this, null);
			} finally {
			}
		}

#pragma warning restore 0436
	}

	/// <summary>
	/// A sealed peer of the Java ErrorCode class. Its only behaviour is the static GetLocErrCode
	/// lookup, and its nested Response and TrackListen classes carry the numeric codes.
	/// </summary>
	[Register ("com/amap/api/track/ErrorCode", DoNotGenerateAcw=true)]
	public sealed class ErrorCode : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle of ErrorCode itself. The nested classes use their own
		/// _members, not this one.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Adopts an existing Java reference under the given ownership, in the same way as the
		/// Service wrapper's handle constructor.
		/// </summary>
		internal ErrorCode (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Both the static GetLocErrCode call and the instance constructor resolve against this
		/// class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/ErrorCode", typeof (ErrorCode));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/constructor[@name='ErrorCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// This uses the same create, attach, then construct sequence as the Service wrapper.
			// Reordering SetHandle after FinishCreateInstance would run the Java constructor on a
			// peer with no handle.
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/method[@name='getLocErrCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getLocErrCode", "(I)I", "")]
		public static unsafe int GetLocErrCode (int p0)
		{
			// Passes p0 as the single int argument to the static Java getLocErrCode and returns
			// its int unchanged. The managed side does no mapping or range check of its own, so
			// the meaning of the input and output is set entirely on the Java side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getLocErrCode.(I)I", __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Each code is a C# const, so its value is compiled into any assembly that reads it.
		/// Editing a value here therefore needs those callers rebuilt, and the value must match the
		/// Java field named in its Register attribute. Of the 13 int codes, 4 have a paired string
		/// named with a Msg suffix, for example BadNetwork 3002 with BadNetworkMsg. The others,
		/// such as Success 10000 and UploadFail 20101, have no message constant.
		/// </summary>
		[Register ("com/amap/api/track/ErrorCode$Response", DoNotGenerateAcw=true)]
		public class Response : global::Java.Lang.Object {

			// The following are fields from: com.amap.api.track.ErrorCode/Response

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='BAD_NETWORK']"
			[Register ("BAD_NETWORK")]
			public const int BadNetwork = (int) 3002;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='BAD_NETWORK_MSG']"
			[Register ("BAD_NETWORK_MSG")]
			public const string BadNetworkMsg = (string) "网络未连接";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='BEYOND_LIMIT']"
			[Register ("BEYOND_LIMIT")]
			public const int BeyondLimit = (int) 20150;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='NET_RES_FAIL']"
			[Register ("NET_RES_FAIL")]
			public const int NetResFail = (int) 3003;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='NET_RES_FAIL_MSG']"
			[Register ("NET_RES_FAIL_MSG")]
			public const string NetResFailMsg = (string) "网络请求失败";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='PARAM_ERROR_CODE']"
			[Register ("PARAM_ERROR_CODE")]
			public const int ParamErrorCode = (int) 3001;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='PARAM_ERROR_CODE_MSG']"
			[Register ("PARAM_ERROR_CODE_MSG")]
			public const string ParamErrorCodeMsg = (string) "参数错误";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='REQ_NOT_VALID']"
			[Register ("REQ_NOT_VALID")]
			public const int ReqNotValid = (int) 3004;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='REQ_NOT_VALID_MSG']"
			[Register ("REQ_NOT_VALID_MSG")]
			public const string ReqNotValidMsg = (string) "请求参数为空";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='SERVICE_NON_EXIST']"
			[Register ("SERVICE_NON_EXIST")]
			public const int ServiceNonExist = (int) 20050;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public const int Success = (int) 10000;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='TERMINAL_ALREADY_EXIST']"
			[Register ("TERMINAL_ALREADY_EXIST")]
			public const int TerminalAlreadyExist = (int) 20009;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='TERMINAL_CREATE_FAIL']"
			[Register ("TERMINAL_CREATE_FAIL")]
			public const int TerminalCreateFail = (int) 20052;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='TERMINAL_NON_EXIST']"
			[Register ("TERMINAL_NON_EXIST")]
			public const int TerminalNonExist = (int) 20051;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='TRID_NON_EXIST']"
			[Register ("TRID_NON_EXIST")]
			public const int TridNonExist = (int) 20010;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='UPLOAD_FAIL']"
			[Register ("UPLOAD_FAIL")]
			public const int UploadFail = (int) 20101;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/field[@name='UPLOAD_PARTIAL_SUCCESS']"
			[Register ("UPLOAD_PARTIAL_SUCCESS")]
			public const int UploadPartialSuccess = (int) 20100;
			/// <summary>
			/// Resolves the nested Java class ErrorCode$Response, not the outer ErrorCode. Reading
			/// the outer class here would bind lookups to the wrong Java type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes this nested type's own peer members to the base machinery.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType follow the same pattern as the outer class, but are
			/// scoped to the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The constructor is protected, not internal, because Response is not sealed, so a
			/// subclass can also wrap an existing Java reference.
			/// </summary>
			protected Response (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The "$" separator is the JNI binary name of a nested Java class. A "/" or "." in its
			/// place would not resolve.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/ErrorCode$Response", typeof (Response));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='Response']/constructor[@name='ErrorCode.Response' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Response () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already attached Java instance makes the constructor return without
				// allocating.
				if (Handle != IntPtr.Zero)
					return;

				// Creates a Java ErrorCode$Response through its no-argument constructor, using the
				// same three-step order as the other wrappers.
				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}

		/// <summary>
		/// Holds 21 int codes in the 2001 to 2031 range, and each one has a paired message string.
		/// The pairing is by name plus Msg in every case but one: StartServiceEx 2002 pairs with
		/// StartServiceMsg, without the Ex. Code that builds message names by appending Msg must
		/// handle that case. As with Response, these are consts compiled into callers.
		/// </summary>
		[Register ("com/amap/api/track/ErrorCode$TrackListen", DoNotGenerateAcw=true)]
		public class TrackListen : global::Java.Lang.Object {

			// The following are fields from: com.amap.api.track.ErrorCode/TrackListen

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='BIND_SUCCESS']"
			[Register ("BIND_SUCCESS")]
			public const int BindSuccess = (int) 2001;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='BIND_SUCCESS_MSG']"
			[Register ("BIND_SUCCESS_MSG")]
			public const string BindSuccessMsg = (string) "寻迹服务绑定成功";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='REMOTE_EX']"
			[Register ("REMOTE_EX")]
			public const int RemoteEx = (int) 2004;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='REMOTE_EX_MSG']"
			[Register ("REMOTE_EX_MSG")]
			public const string RemoteExMsg = (string) "寻迹服务异常";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='SERVICE_NOT_STARTED']"
			[Register ("SERVICE_NOT_STARTED")]
			public const int ServiceNotStarted = (int) 2003;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='SERVICE_NOT_STARTED_MSG']"
			[Register ("SERVICE_NOT_STARTED_MSG")]
			public const string ServiceNotStartedMsg = (string) "寻迹服务未启动，请先启动";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_ALREADY_STARTED']"
			[Register ("START_GATHER_ALREADY_STARTED")]
			public const int StartGatherAlreadyStarted = (int) 2009;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_ALREADY_STARTED_MSG']"
			[Register ("START_GATHER_ALREADY_STARTED_MSG")]
			public const string StartGatherAlreadyStartedMsg = (string) "定位采集 已经启动";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_SUCEE']"
			[Register ("START_GATHER_SUCEE")]
			public const int StartGatherSucee = (int) 2010;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_SUCEE_MSG']"
			[Register ("START_GATHER_SUCEE_MSG")]
			public const string StartGatherSuceeMsg = (string) "定位采集 启动成功";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_TRACK_NOT_STARTED']"
			[Register ("START_GATHER_TRACK_NOT_STARTED")]
			public const int StartGatherTrackNotStarted = (int) 2008;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_GATHER_TRACK_NOT_STARTED_MSG']"
			[Register ("START_GATHER_TRACK_NOT_STARTED_MSG")]
			public const string StartGatherTrackNotStartedMsg = (string) "轨迹同步 未启动 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_SERVICE_EX']"
			[Register ("START_SERVICE_EX")]
			public const int StartServiceEx = (int) 2002;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_SERVICE_MSG']"
			[Register ("START_SERVICE_MSG")]
			public const string StartServiceMsg = (string) "寻迹服务启动出现异常";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_ALREADY_STARTED']"
			[Register ("START_TRACK_ALREADY_STARTED")]
			public const int StartTrackAlreadyStarted = (int) 2007;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_ALREADY_STARTED_MSG']"
			[Register ("START_TRACK_ALREADY_STARTED_MSG")]
			public const string StartTrackAlreadyStartedMsg = (string) "轨迹同步 已经启动";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_AUTH_CHECK_FAIL']"
			[Register ("START_TRACK_AUTH_CHECK_FAIL")]
			public const int StartTrackAuthCheckFail = (int) 2017;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_AUTH_CHECK_FAIL_MSG']"
			[Register ("START_TRACK_AUTH_CHECK_FAIL_MSG")]
			public const string StartTrackAuthCheckFailMsg = (string) "鉴权失败 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_CREATE_TERMINAL_FAIL']"
			[Register ("START_TRACK_CREATE_TERMINAL_FAIL")]
			public const int StartTrackCreateTerminalFail = (int) 2021;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_CREATE_TERMINAL_FAIL_MSG']"
			[Register ("START_TRACK_CREATE_TERMINAL_FAIL_MSG")]
			public const string StartTrackCreateTerminalFailMsg = (string) "创建terminal非法 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_CUSTOM_ATTRIBUTE_INVALID']"
			[Register ("START_TRACK_CUSTOM_ATTRIBUTE_INVALID")]
			public const int StartTrackCustomAttributeInvalid = (int) 2031;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_CUSTOM_ATTRIBUTE_INVALID_MSG']"
			[Register ("START_TRACK_CUSTOM_ATTRIBUTE_INVALID_MSG")]
			public const string StartTrackCustomAttributeInvalidMsg = (string) "自定义参数获取异常";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_NET_CONNECTED']"
			[Register ("START_TRACK_NET_CONNECTED")]
			public const int StartTrackNetConnected = (int) 2016;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_NET_CONNECTED_MSG']"
			[Register ("START_TRACK_NET_CONNECTED_MSG")]
			public const string StartTrackNetConnectedMsg = (string) "网络未连接 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SERVICE_IS_INVALID']"
			[Register ("START_TRACK_SERVICE_IS_INVALID")]
			public const int StartTrackServiceIsInvalid = (int) 2019;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SERVICE_IS_INVALID_MSG']"
			[Register ("START_TRACK_SERVICE_IS_INVALID_MSG")]
			public const string StartTrackServiceIsInvalidMsg = (string) "serviceid 非法 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SUCEE']"
			[Register ("START_TRACK_SUCEE")]
			public const int StartTrackSucee = (int) 2005;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SUCEE_MSG']"
			[Register ("START_TRACK_SUCEE_MSG")]
			public const string StartTrackSuceeMsg = (string) "轨迹同步 启动成功";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SUCEE_NO_NETWORK']"
			[Register ("START_TRACK_SUCEE_NO_NETWORK")]
			public const int StartTrackSuceeNoNetwork = (int) 2006;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_SUCEE_NO_NETWORK_MSG']"
			[Register ("START_TRACK_SUCEE_NO_NETWORK_MSG")]
			public const string StartTrackSuceeNoNetworkMsg = (string) "轨迹同步 启动成功,但是网络未连接";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_TERMINAL_IS_INVALID']"
			[Register ("START_TRACK_TERMINAL_IS_INVALID")]
			public const int StartTrackTerminalIsInvalid = (int) 2020;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_TERMINAL_IS_INVALID_MSG']"
			[Register ("START_TRACK_TERMINAL_IS_INVALID_MSG")]
			public const string StartTrackTerminalIsInvalidMsg = (string) "terminal 非法 ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_TRACK_IS_INVALID']"
			[Register ("START_TRACK_TRACK_IS_INVALID")]
			public const int StartTrackTrackIsInvalid = (int) 2018;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='START_TRACK_TRACK_IS_INVALID_MSG']"
			[Register ("START_TRACK_TRACK_IS_INVALID_MSG")]
			public const string StartTrackTrackIsInvalidMsg = (string) "Track不能为null ";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_GATHER_NOT_STARTED']"
			[Register ("STOP_GATHER_GATHER_NOT_STARTED")]
			public const int StopGatherGatherNotStarted = (int) 2012;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_GATHER_NOT_STARTED_MSG']"
			[Register ("STOP_GATHER_GATHER_NOT_STARTED_MSG")]
			public const string StopGatherGatherNotStartedMsg = (string) "定位采集 未启动";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_SUCCE']"
			[Register ("STOP_GATHER_SUCCE")]
			public const int StopGatherSucce = (int) 2013;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_SUCCE_MSG']"
			[Register ("STOP_GATHER_SUCCE_MSG")]
			public const string StopGatherSucceMsg = (string) "定位采集 停止成功";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_TRACK_NOT_STARTED']"
			[Register ("STOP_GATHER_TRACK_NOT_STARTED")]
			public const int StopGatherTrackNotStarted = (int) 2011;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_GATHER_TRACK_NOT_STARTED_MSG']"
			[Register ("STOP_GATHER_TRACK_NOT_STARTED_MSG")]
			public const string StopGatherTrackNotStartedMsg = (string) "轨迹同步 未启动";

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_TRACK_SUCCE']"
			[Register ("STOP_TRACK_SUCCE")]
			public const int StopTrackSucce = (int) 2014;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/field[@name='STOP_TRACK_SUCCE_MSG']"
			[Register ("STOP_TRACK_SUCCE_MSG")]
			public const string StopTrackSucceMsg = (string) "轨迹同步 停止成功";
			/// <summary>
			/// Returns the handle of ErrorCode$TrackListen from this class's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the base class resolve members against the nested TrackListen Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the nested class handle and managed type as
			/// one pair.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The constructor is protected so that subclasses of this non-sealed type can adopt an
			/// existing Java reference with a chosen ownership.
			/// </summary>
			protected TrackListen (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The nested JNI name uses "$". This must stay in step with the Register attribute on
			/// the class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/track/ErrorCode$TrackListen", typeof (TrackListen));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.track']/class[@name='ErrorCode']/class[@name='TrackListen']/constructor[@name='ErrorCode.TrackListen' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe TrackListen () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle was already set, so a single peer never creates two
				// Java objects.
				if (Handle != IntPtr.Zero)
					return;

				// Allocates the Java object, attaches the local reference, then runs the "()V"
				// constructor, in that required order.
				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}
	}
}
#pragma warning restore 1591
