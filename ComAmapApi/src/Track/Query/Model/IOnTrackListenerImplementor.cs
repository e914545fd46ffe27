/*
 * Turns Java OnTrackListener callbacks into .NET delegate calls. The constructor creates the
 * Java-side peer object and records the sender. Java then calls one of the eight callback methods,
 * and each one reads its matching handler field. If a handler is attached, the method invokes it
 * with that sender and a new event-args object wrapping the response. __IsEmpty tells whether no
 * handler is attached at all.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Track.Query.Model {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']"
	[Register ("mono/com/amap/api/track/query/model/OnTrackListenerImplementor")]
	internal sealed class IOnTrackListenerImplementor : global::Java.Lang.Object, IOnTrackListener {

		/// <summary>
		/// The object passed as the sender argument to every handler. It is set once in the
		/// constructor and never changed afterwards.
		/// </summary>
		object sender;

		/// <summary>
		/// Creation is split in two steps. StartCreateInstance supplies a local reference that the
		/// base constructor takes over through TransferLocalRef. FinishCreateInstance then
		/// completes creation with the no-argument signature, once Handle is available.
		/// </summary>
		public IOnTrackListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amap/api/track/query/model/OnTrackListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.AddTrackCallbackEventArgs> OnAddTrackCallbackHandler;
#pragma warning restore 0649

		public void OnAddTrackCallback (global::Com.Amap.Api.Track.Query.Model.AddTrackResponse p0)
		{
			// Copying the field to a local first means that a handler removed on another thread,
			// between the null check and the call, cannot cause a NullReferenceException.
			var __h = OnAddTrackCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.AddTrackCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.CreateTerminalCallbackEventArgs> OnCreateTerminalCallbackHandler;
#pragma warning restore 0649

		public void OnCreateTerminalCallback (global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse p0)
		{
			var __h = OnCreateTerminalCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.CreateTerminalCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.DistanceCallbackEventArgs> OnDistanceCallbackHandler;
#pragma warning restore 0649

		public void OnDistanceCallback (global::Com.Amap.Api.Track.Query.Model.DistanceResponse p0)
		{
			var __h = OnDistanceCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.DistanceCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.HistoryTrackCallbackEventArgs> OnHistoryTrackCallbackHandler;
#pragma warning restore 0649

		public void OnHistoryTrackCallback (global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse p0)
		{
			var __h = OnHistoryTrackCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.HistoryTrackCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.LatestPointCallbackEventArgs> OnLatestPointCallbackHandler;
#pragma warning restore 0649

		public void OnLatestPointCallback (global::Com.Amap.Api.Track.Query.Model.LatestPointResponse p0)
		{
			var __h = OnLatestPointCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.LatestPointCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.ParamErrorCallbackEventArgs> OnParamErrorCallbackHandler;
#pragma warning restore 0649

		public void OnParamErrorCallback (global::Com.Amap.Api.Track.Query.Model.ParamErrorResponse p0)
		{
			var __h = OnParamErrorCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.ParamErrorCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.QueryTerminalCallbackEventArgs> OnQueryTerminalCallbackHandler;
#pragma warning restore 0649

		public void OnQueryTerminalCallback (global::Com.Amap.Api.Track.Query.Model.QueryTerminalResponse p0)
		{
			var __h = OnQueryTerminalCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.QueryTerminalCallbackEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Amap.Api.Track.Query.Model.QueryTrackCallbackEventArgs> OnQueryTrackCallbackHandler;
#pragma warning restore 0649

		/// <summary>
		/// As with the other callbacks, when no handler is attached, the call from Java is ignored
		/// without any error.
		/// </summary>
		public void OnQueryTrackCallback (global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse p0)
		{
			var __h = OnQueryTrackCallbackHandler;
			if (__h != null)
				__h (sender, new global::Com.Amap.Api.Track.Query.Model.QueryTrackCallbackEventArgs (p0));
		}

		/// <summary>
		/// Returns true only when all eight handler fields are null. For example, attaching just
		/// OnDistanceCallbackHandler makes it return false. value must not be null, because its
		/// fields are read directly.
		/// </summary>
		internal static bool __IsEmpty (IOnTrackListenerImplementor value)
		{
			return value.OnAddTrackCallbackHandler == null && value.OnCreateTerminalCallbackHandler == null && value.OnDistanceCallbackHandler == null && value.OnHistoryTrackCallbackHandler == null && value.OnLatestPointCallbackHandler == null && value.OnParamErrorCallbackHandler == null && value.OnQueryTerminalCallbackHandler == null && value.OnQueryTrackCallbackHandler == null;
		}

	}
}
