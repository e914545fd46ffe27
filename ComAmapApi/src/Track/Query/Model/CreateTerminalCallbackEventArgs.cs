/*
 * Carries the response of an onCreateTerminalCallback to .NET handlers. That response is an
 * AddTerminalResponse. The constructor stores the reference, and the read-only P0 property returns
 * it unchanged, including null.
 */
namespace Com.Amap.Api.Track.Query.Model {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track.query.model']/interface[@name='OnTrackListener']/method[@name='onCreateTerminalCallback' and count(parameter)=1 and parameter[1][@type='com.amap.api.track.query.model.AddTerminalResponse']]"
	public class CreateTerminalCallbackEventArgs : global::System.EventArgs {

		public CreateTerminalCallbackEventArgs (global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse p0;
		public global::Com.Amap.Api.Track.Query.Model.AddTerminalResponse P0 {
			get { return p0; }
		}
	}
}
