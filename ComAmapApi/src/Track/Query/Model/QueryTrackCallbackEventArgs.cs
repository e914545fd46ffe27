/*
 * Carries the QueryTrackResponse from onQueryTrackCallback into .NET event handlers. The
 * constructor stores the reference once, and the read-only P0 property returns that same
 * reference, including null.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onQueryTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.QueryTrackResponse']]"
	public class QueryTrackCallbackEventArgs : global::System.EventArgs {

		public QueryTrackCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.QueryTrackResponse P0 {
			get { return p0; }
		}
	}
}
