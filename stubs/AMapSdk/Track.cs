// Stand-in for the AMap track (Gaode "Yingyan") Java SDK classes that the ComAmapApi binding names but does not hold:
// TrackParam, the query request/response classes, TrackPoint and the lifecycle callback event args.
// No SDK behind them: requests only carry their ids; responses are plain wrappers.
using System;
using Android.Runtime;

namespace Com.Amap.Api.Track
{
    [Register("com/amap/api/track/TrackParam", DoNotGenerateAcw = true)]
    public class TrackParam : Java.Lang.Object
    {
        readonly long sid, tid;

        public TrackParam(long sid, long tid) { this.sid = sid; this.tid = tid; }

        public long TrackId { get; set; }

        public override string ToString() => $"TrackParam(sid={sid}, tid={tid}, trid={TrackId})";
    }

    public class BindServiceCallbackEventArgs : EventArgs
    {
        public BindServiceCallbackEventArgs(int p0, string p1) { P0 = p0; P1 = p1; }
        public int P0 { get; }
        public string P1 { get; }
    }

    public class StartGatherCallbackEventArgs : EventArgs
    {
        public StartGatherCallbackEventArgs(int p0, string p1) { P0 = p0; P1 = p1; }
        public int P0 { get; }
        public string P1 { get; }
    }

    public class StartTrackCallbackEventArgs : EventArgs
    {
        public StartTrackCallbackEventArgs(int p0, string p1) { P0 = p0; P1 = p1; }
        public int P0 { get; }
        public string P1 { get; }
    }

    public class StopGatherCallbackEventArgs : EventArgs
    {
        public StopGatherCallbackEventArgs(int p0, string p1) { P0 = p0; P1 = p1; }
        public int P0 { get; }
        public string P1 { get; }
    }

    public class StopTrackCallbackEventArgs : EventArgs
    {
        public StopTrackCallbackEventArgs(int p0, string p1) { P0 = p0; P1 = p1; }
        public int P0 { get; }
        public string P1 { get; }
    }
}

namespace Com.Amap.Api.Track.Query.Entity
{
    [Register("com/amap/api/track/query/entity/TrackPoint", DoNotGenerateAcw = true)]
    public class TrackPoint : Java.Lang.Object
    {
        protected TrackPoint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.Amap.Api.Track.Query.Model
{
    [Register("com/amap/api/track/query/model/LatestPointRequest", DoNotGenerateAcw = true)]
    public class LatestPointRequest : Java.Lang.Object
    {
        readonly long sid, tid;

        public LatestPointRequest(long sid, long tid) { this.sid = sid; this.tid = tid; }

        public override string ToString() => $"LatestPointRequest(sid={sid}, tid={tid})";
    }

    /// <summary>
    /// This request and the five below it take no arguments and hold nothing, unlike the SDK's
    /// request classes, whose constructors take the service id and the query's parameters.
    /// </summary>
    [Register("com/amap/api/track/query/model/AddTerminalRequest", DoNotGenerateAcw = true)]
    public class AddTerminalRequest : Java.Lang.Object { }

    [Register("com/amap/api/track/query/model/AddTrackRequest", DoNotGenerateAcw = true)]
    public class AddTrackRequest : Java.Lang.Object { }

    [Register("com/amap/api/track/query/model/DistanceRequest", DoNotGenerateAcw = true)]
    public class DistanceRequest : Java.Lang.Object { }

    [Register("com/amap/api/track/query/model/HistoryTrackRequest", DoNotGenerateAcw = true)]
    public class HistoryTrackRequest : Java.Lang.Object { }

    [Register("com/amap/api/track/query/model/QueryTerminalRequest", DoNotGenerateAcw = true)]
    public class QueryTerminalRequest : Java.Lang.Object { }

    [Register("com/amap/api/track/query/model/QueryTrackRequest", DoNotGenerateAcw = true)]
    public class QueryTrackRequest : Java.Lang.Object { }

    /// <summary>
    /// These response classes expose no results, unlike the SDK's responses, which report whether
    /// the query succeeded, its error code and message, and the data it returned.
    /// </summary>
    [Register("com/amap/api/track/query/model/AddTerminalResponse", DoNotGenerateAcw = true)]
    public class AddTerminalResponse : Java.Lang.Object
    {
        protected AddTerminalResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/track/query/model/AddTrackResponse", DoNotGenerateAcw = true)]
    public class AddTrackResponse : Java.Lang.Object
    {
        protected AddTrackResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/track/query/model/DistanceResponse", DoNotGenerateAcw = true)]
    public class DistanceResponse : Java.Lang.Object
    {
        protected DistanceResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/track/query/model/ParamErrorResponse", DoNotGenerateAcw = true)]
    public class ParamErrorResponse : Java.Lang.Object
    {
        protected ParamErrorResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/track/query/model/QueryTerminalResponse", DoNotGenerateAcw = true)]
    public class QueryTerminalResponse : Java.Lang.Object
    {
        protected QueryTerminalResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/amap/api/track/query/model/QueryTrackResponse", DoNotGenerateAcw = true)]
    public class QueryTrackResponse : Java.Lang.Object
    {
        protected QueryTrackResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
