/*
 * Carries the DistanceResponse delivered by onDistanceCallback to .NET event handlers. The
 * constructor keeps the reference, and the read-only P0 property hands back that same object, or
 * null if null was passed.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onDistanceCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.DistanceResponse']]"
	public class DistanceCallbackEventArgs : global::System.EventArgs {

		public DistanceCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.DistanceResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.DistanceResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.DistanceResponse P0 {
			get { return p0; }
		}
	}
}
