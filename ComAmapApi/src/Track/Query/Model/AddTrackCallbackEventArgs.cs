/*
 * Carries the AddTrackResponse from an onAddTrackCallback into .NET event handlers. The
 * constructor stores the response reference once, and the read-only P0 property returns that same
 * reference, including null.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onAddTrackCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.AddTrackResponse']]"
	public class AddTrackCallbackEventArgs : global::System.EventArgs {

		public AddTrackCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.AddTrackResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.AddTrackResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.AddTrackResponse P0 {
			get { return p0; }
		}
	}
}
