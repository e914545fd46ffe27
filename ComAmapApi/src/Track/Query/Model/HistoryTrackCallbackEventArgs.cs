/*
 * Carries the HistoryTrackResponse delivered by onHistoryTrackCallback to .NET event handlers. The
 * constructor keeps the reference, and the read-only P0 property hands back that same object, or
 * null if null was passed in.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onHistoryTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.HistoryTrackResponse']]"
	public class HistoryTrackCallbackEventArgs : global::System.EventArgs {

		public HistoryTrackCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.HistoryTrackResponse P0 {
			get { return p0; }
		}
	}
}
