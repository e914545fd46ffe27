using Android.Runtime;

namespace Com.Amap.Api.Track {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']"
	[Register ("com/amap/api/track/OnTrackLifecycleListener", "", "Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker")]
	public interface IOnTrackLifecycleListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']/method[@name='onBindServiceCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onBindServiceCallback", "(ILjava/lang/String;)V", "GetOnBindServiceCallback_ILjava_lang_String_Handler:Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker, TrackBinding")]
		void OnBindServiceCallback (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']/method[@name='onStartGatherCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onStartGatherCallback", "(ILjava/lang/String;)V", "GetOnStartGatherCallback_ILjava_lang_String_Handler:Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker, TrackBinding")]
		void OnStartGatherCallback (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']/method[@name='onStartTrackCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onStartTrackCallback", "(ILjava/lang/String;)V", "GetOnStartTrackCallback_ILjava_lang_String_Handler:Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker, TrackBinding")]
		void OnStartTrackCallback (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']/method[@name='onStopGatherCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onStopGatherCallback", "(ILjava/lang/String;)V", "GetOnStopGatherCallback_ILjava_lang_String_Handler:Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker, TrackBinding")]
		void OnStopGatherCallback (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.track']/interface[@name='OnTrackLifecycleListener']/method[@name='onStopTrackCallback' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onStopTrackCallback", "(ILjava/lang/String;)V", "GetOnStopTrackCallback_ILjava_lang_String_Handler:Com.Amap.Api.Track.IOnTrackLifecycleListenerInvoker, TrackBinding")]
		void OnStopTrackCallback (int p0, string? p1);
	}
}
