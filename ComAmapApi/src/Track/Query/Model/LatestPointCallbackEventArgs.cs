/*
 * Carries the LatestPointResponse from onLatestPointCallback into .NET event handlers. The
 * constructor stores the reference once, and the read-only P0 property returns that same
 * reference, including null.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onLatestPointCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.LatestPointResponse']]"
	public class LatestPointCallbackEventArgs : global::System.EventArgs {

		public LatestPointCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.LatestPointResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.LatestPointResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.LatestPointResponse P0 {
			get { return p0; }
		}
	}
}
