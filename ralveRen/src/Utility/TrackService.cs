/*
 * Works with a track service through a shared RestClient: it registers a terminal, opens a trace
 * on it, uploads location points and reads the trace back. Calls must come in that order.
 * RegTerminal gives the tid that NewTrace needs, and that tid plus the trid from NewTrace drive
 * UploadPoint and TrSearch. Every request carries TsKey and ServiceId and runs synchronously.
 * Replies other than 200 give 0, false or null.
 */
using RestSharp;
using System;
using System.Net;
using System.Text.Json;
using Xamarin.Essentials;

namespace ralveRen.Utility
{
    public class TrackService
    {
        public static readonly RestClient restClient = new RestClient(ServerSetting.Address("https://tsapi.amap.com/v1"));

        public static readonly string TsKey = "YOUR_AMAP_KEY";

        public static string ServiceName = "示例出行";

        public static readonly int ServiceId = 150136;

        /// <summary>
        /// Registers a terminal named by the mobile number and returns the reply's data.tid as an
        /// int, or 0 when the reply is not 200.
        /// </summary>
        public static int RegTerminal(string mobile)
        {
            var request = new RestRequest("track/terminal/add", Method.POST);
            request.AddParameter("key", TsKey);
            request.AddParameter("sid", ServiceId);
            request.AddParameter("name", mobile);
            request.AddParameter("desc", "示例出行司机");
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var rootElement = JsonDocument.Parse(response.Content).RootElement;
                var dataElement = rootElement.GetProperty("data");
                var tidElement = dataElement.GetProperty("tid");
                return int.Parse(tidElement.ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Opens a new trace under terminal tid and returns data.trid as an int, or 0 when the
        /// reply is not 200.
        /// </summary>
        public static int NewTrace(int tid)
        {
            var request = new RestRequest("track/trace/add", Method.POST);
            request.AddParameter("key", TsKey);
            request.AddParameter("sid", ServiceId);
            request.AddParameter("tid", tid);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var rootElement = JsonDocument.Parse(response.Content).RootElement;
                var dataElement = rootElement.GetProperty("data");
                var tridElement = dataElement.GetProperty("trid");
                return int.Parse(tridElement.ToString());
            }
            else
            {
                return 0;
            }
        }

        public static bool UploadPoint(int tid, int trid, Location location)
        {
	        // Time elapsed since the Unix epoch, sent below as whole milliseconds.
	        var ts = DateTime.UtcNow - TimeZoneInfo.ConvertTimeToUtc(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
	        // Builds a one-element JSON array by hand. Location is "longitude,latitude", so lng
	        // 121.5 and lat 31.2 give "121.5,31.2". Speed is always 30, and accuracy is taken from
	        // the Location.
	        var points = "[{\"location\":\"" + location.Longitude.ToString() + "," + location.Latitude.ToString() +
	                     "\",\"locatetime\":" + ((long)ts.TotalMilliseconds).ToString() +
	                     ",\"speed\":30,\"accuracy\":" + location.Accuracy.ToString() + "}]";

			var request = new RestRequest("track/point/upload", Method.POST);
	        request.AddParameter("key", TsKey);
	        request.AddParameter("sid", ServiceId);
	        request.AddParameter("tid", tid);
	        request.AddParameter("trid", trid);
	        request.AddParameter("points", points);
	        IRestResponse response = restClient.Execute(request);
	        // Success depends only on the HTTP status, and the response body is not read.
	        if (response.StatusCode == HttpStatusCode.OK)
	        {
		        return true;
	        }

	        return false;
        }

        /// <summary>
        /// Reads back trace trid of terminal tid with a page size of 999 and returns the first
        /// entry of data.tracks.
        /// </summary>
        public static Tracks TrSearch (int tid, int trid, long starttime,long endtime)
        {
	        var request = new RestRequest("track/terminal/trsearch", Method.GET);
	        request.AddParameter("key", TsKey);
	        request.AddParameter("sid", ServiceId);
	        request.AddParameter("tid", tid);
	        request.AddParameter("trid", trid);
	        request.AddParameter("pagesize", 999);
	        IRestResponse response = restClient.Execute(request);
	        if (response.StatusCode == HttpStatusCode.OK)
	        {
		        var options = new JsonSerializerOptions
		        {
			        WriteIndented = true,
			        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
		        };
		        var rootElement = JsonDocument.Parse(response.Content).RootElement;
		        var dataElement = rootElement.GetProperty("data");
		        var tracksElement = dataElement.GetProperty("tracks");
                // Only the first entry is deserialized, and an empty tracks array makes the
                // indexer throw.
                var track = tracksElement[0];
                var json = track.ToString();
		        return JsonSerializer.Deserialize<Tracks>(json, options);
	        }

	        return null;
        }
    }

    /// <summary>
    /// Shape of one track in the trsearch reply, filled by camelCase property matching.
    /// </summary>
    public class Tracks
    {
        public int Trid { get; set; }
        public int Distance { get; set; }
        public long Time { get; set; }
        public int Counts { get; set; }
        public System.Collections.Generic.List<MapPoint> Points { get; set; }
    }

    public class MapPoint
    {
        /// <summary>
        /// Raw location text as returned, not split into numbers here.
        /// </summary>
        public string Location { get; set; }
        public long Locatetime { get; set; }
        public double Accuracy { get; set; }
        public double Direction { get; set; }
        public double Speed { get; set; }
        public double Height { get; set; }
    }
}
