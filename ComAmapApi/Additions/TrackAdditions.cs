// Stand-in for AMap track SDK pieces that must be compiled into this binding:
// LatestPointResponse and HistoryTrackResponse (ComAmapApi's IOnTrackListener takes them and they return ComAmapApi's
// entities) and IOnTrackLifecycleListenerImplementor (implements ComAmapApi's IOnTrackLifecycleListener).
// No track service behind them: a latest-point answer is that of a device with no fix (not a success).
using System;
using Android.Runtime;
using Com.Amap.Api.Track.Query.Entity;

namespace Com.Amap.Api.Track.Query.Model
{
    /// <summary>
    /// Only a protected handle constructor exists, so .NET code does not create this type with new;
    /// instances come from wrapping Java references.
    /// </summary>
    [Register("com/amap/api/track/query/model/LatestPointResponse", DoNotGenerateAcw = true)]
    public class LatestPointResponse : Java.Lang.Object
    {
        protected LatestPointResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// These are fixed values: IsSuccess is false and LatestPoint is null for every instance,
        /// whatever the handle, so callers must test both before reading a point.
        /// </summary>
        public bool IsSuccess => false;
        public LatestPoint? LatestPoint => null;
    }

    /// <summary>
    /// Carries no members of its own beyond Java.Lang.Object.
    /// </summary>
    [Register("com/amap/api/track/query/model/HistoryTrackResponse", DoNotGenerateAcw = true)]
    public class HistoryTrackResponse : Java.Lang.Object
    {
        protected HistoryTrackResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.Amap.Api.Track
{
    /// <summary>
    /// Java name of the callable wrapper that forwards the listener's callbacks into this class.
    /// </summary>
    [Register("mono/com/amap/api/track/OnTrackLifecycleListenerImplementor")]
    internal sealed class IOnTrackLifecycleListenerImplementor : Java.Lang.Object, IOnTrackLifecycleListener
    {
        readonly object sender;

        /// <summary>
        /// StartCreateInstance makes the Java object for the no-argument constructor and hands its
        /// local reference to this peer. FinishCreateInstance then runs that constructor, and
        /// sender is stored only after both steps.
        /// </summary>
        public IOnTrackLifecycleListenerImplementor(object sender)
            : base(JNIEnv.StartCreateInstance("mono/com/amap/api/track/OnTrackLifecycleListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// These are public fields rather than events, so the owner combines and removes delegates
        /// directly. A null field means no one listens to that callback.
        /// </summary>
        public EventHandler<BindServiceCallbackEventArgs>? OnBindServiceCallbackHandler;
        public EventHandler<StartGatherCallbackEventArgs>? OnStartGatherCallbackHandler;
        public EventHandler<StartTrackCallbackEventArgs>? OnStartTrackCallbackHandler;
        public EventHandler<StopGatherCallbackEventArgs>? OnStopGatherCallbackHandler;
        public EventHandler<StopTrackCallbackEventArgs>? OnStopTrackCallbackHandler;

        /// <summary>
        /// Each callback packs its int and string into the matching event args and invokes the
        /// handler with sender. A null handler drops the call.
        /// </summary>
        public void OnBindServiceCallback(int p0, string? p1) => OnBindServiceCallbackHandler?.Invoke(sender, new BindServiceCallbackEventArgs(p0, p1));
        public void OnStartGatherCallback(int p0, string? p1) => OnStartGatherCallbackHandler?.Invoke(sender, new StartGatherCallbackEventArgs(p0, p1));
        public void OnStartTrackCallback(int p0, string? p1) => OnStartTrackCallbackHandler?.Invoke(sender, new StartTrackCallbackEventArgs(p0, p1));
        public void OnStopGatherCallback(int p0, string? p1) => OnStopGatherCallbackHandler?.Invoke(sender, new StopGatherCallbackEventArgs(p0, p1));
        public void OnStopTrackCallback(int p0, string? p1) => OnStopTrackCallbackHandler?.Invoke(sender, new StopTrackCallbackEventArgs(p0, p1));

        /// <summary>
        /// True only when all five handler fields are null.
        /// </summary>
        internal static bool __IsEmpty(IOnTrackLifecycleListenerImplementor value)
            => value.OnBindServiceCallbackHandler == null && value.OnStartGatherCallbackHandler == null && value.OnStartTrackCallbackHandler == null
               && value.OnStopGatherCallbackHandler == null && value.OnStopTrackCallbackHandler == null;
    }
}
