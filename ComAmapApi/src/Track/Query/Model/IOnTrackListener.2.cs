using Android.Runtime;

namespace Com.Amap.Api.Track.Query.Model {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']"
	[Register ("com/amap/api/track/query/model/OnTrackListener", "", "Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker")]
	public interface IOnTrackListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onAddTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.AddTrackResponse']]"
		[Register ("onAddTrackCallback", "(Lcom/amap/api/track/query/model/AddTrackResponse;)V", "GetOnAddTrackCallback_Lcom_amap_api_track_query_model_AddTrackResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnAddTrackCallback (global::Com.Amap.Api.Track.Query.Model.AddTrackResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onCreateTerminalCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.AddTerminalResponse']]"
		[Register ("onCreateTerminalCallback", "(Lcom/amap/api/track/query/model/AddTerminalResponse;)V", "GetOnCreateTerminalCallback_Lcom_amap_api_track_query_model_AddTerminalResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnCreateTerminalCallback (global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onDistanceCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.DistanceResponse']]"
		[Register ("onDistanceCallback", "(Lcom/amap/api/track/query/model/DistanceResponse;)V", "GetOnDistanceCallback_Lcom_amap_api_track_query_model_DistanceResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnDistanceCallback (global::Com.Amap.Api.Track.Query.Model.DistanceResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onHistoryTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.HistoryTrackResponse']]"
		[Register ("onHistoryTrackCallback", "(Lcom/amap/api/track/query/model/HistoryTrackResponse;)V", "GetOnHistoryTrackCallback_Lcom_amap_api_track_query_model_HistoryTrackResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnHistoryTrackCallback (global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onLatestPointCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.LatestPointResponse']]"
		[Register ("onLatestPointCallback", "(Lcom/amap/api/track/query/model/LatestPointResponse;)V", "GetOnLatestPointCallback_Lcom_amap_api_track_query_model_LatestPointResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnLatestPointCallback (global::Com.Amap.Api.Track.Query.Model.LatestPointResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onParamErrorCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.ParamErrorResponse']]"
		[Register ("onParamErrorCallback", "(Lcom/amap/api/track/query/model/ParamErrorResponse;)V", "GetOnParamErrorCallback_Lcom_amap_api_track_query_model_ParamErrorResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnParamErrorCallback (global::Com.Amap.Api.Track.Query.Model.ParamErrorResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onQueryTerminalCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.QueryTerminalResponse']]"
		[Register ("onQueryTerminalCallback", "(Lcom/amap/api/track/query/model/QueryTerminalResponse;)V", "GetOnQueryTerminalCallback_Lcom_amap_api_track_query_model_QueryTerminalResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnQueryTerminalCallback (global::Com.Amap.Api.Track.Query.Model.QueryTerminalResponse? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onQueryTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.QueryTrackResponse']]"
		[Register ("onQueryTrackCallback", "(Lcom/amap/api/track/query/model/QueryTrackResponse;)V", "GetOnQueryTrackCallback_Lcom_amap_api_track_query_model_QueryTrackResponse_Handler:Com.Amap.Api.Track.Query.Model.IOnTrackListenerInvoker, TrackBinding")]
		void OnQueryTrackCallback (global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse? p0);
	}
}
