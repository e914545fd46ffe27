/*
 * Declares a Java callback that returns a string-to-string map on demand, plus a delegate with the
 * same shape.
 */
using Android.Runtime;
using System.Collections.Generic;

namespace Com.Amap.Api.Track {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnCustomAttributeListener']"
	[Register ("com/amap/api/track/OnCustomAttributeListener", "", "Com.Amap.Api.Track.IOnCustomAttributeListenerInvoker")]
	public interface IOnCustomAttributeListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnCustomAttributeListener']/method[@name='onTrackAttributeCallback' and count(parameter)=0]"
		[Register ("onTrackAttributeCallback", "()Ljava/util/Map;", "GetOnTrackAttributeCallbackHandler:Com.Amap.Api.Track.IOnCustomAttributeListenerInvoker, TrackBinding")]
		IDictionary<string, string> OnTrackAttributeCallback ();
	}

	/// <summary>
	/// Same signature as OnTrackAttributeCallback: takes nothing and returns a string-to-string
	/// dictionary.
	/// </summary>
	public delegate IDictionary<string, string> CustomAttributeHandler ();
}
