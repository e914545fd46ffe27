/*
 * Calls the Tencent map web API through a shared RestClient to run keyword place searches and
 * fetch driving directions, sending TsKey with each request. Each method builds a GET request and
 * runs it synchronously. On HTTP 200 it takes one JSON node from the reply and deserializes it
 * with camelCase property names. Any other status gives an empty result, not null.
 */
using ralveRen.Models.Service;
using RestSharp;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using Xamarin.Essentials;

namespace ralveRen.Utility
{
    public class TencentService
    {
        public static readonly RestClient restClient = new RestClient(ServerSetting.Address("https://apis.map.qq.com/ws"));

        public static readonly string TsKey = "YOUR_TENCENT_MAP_KEY";

        public static List<SearchResult> PlaceSearch(string keyword, string region)
        {
            var data = new List<SearchResult>();
            var request = new RestRequest("place/v1/search", Method.GET);
            request.AddParameter("key", TsKey);
            request.AddParameter("keyword", keyword);
            // Results are ordered by distance, 20 per page, within the named region, so region
            // "Shanghai" gives the boundary region(Shanghai,0).
            request.AddParameter("orderby", "_distance");
            request.AddParameter("boundary", "region(" + region + ",0)");
            request.AddParameter("page_size", 20);
            IRestResponse response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Only the "data" array is kept, and its text is parsed again into SearchResult
                // objects.
                var rootElement = JsonDocument.Parse(response.Content).RootElement;
                var dataElement = rootElement.GetProperty("data");
                var json = dataElement.ToString();
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                data = JsonSerializer.Deserialize<List<SearchResult>>(json, options);
                return data;
            }

            // Replies other than 200 end here with the empty list created at the start.
            return data;
        }

        public static Routes Direction (Location from, Location to)
        {
	        var fromLocation = new ShortLocation { Lat = from.Latitude, Lng = from.Longitude };
            var toLocation = new ShortLocation { Lat = to.Latitude, Lng = to.Longitude };
            var data = new Routes();
	        var request = new RestRequest("direction/v1/driving/", Method.GET);
	        request.AddParameter("key", TsKey);
	        request.AddParameter("from", fromLocation.ToString());
	        request.AddParameter("to", toLocation.ToString());
	        IRestResponse response = restClient.Execute(request);
	        if (response.StatusCode == HttpStatusCode.OK)
	        {
                var rootElement = JsonDocument.Parse(response.Content).RootElement;
                var resultElement = rootElement.GetProperty("result");
		        var routesElement = resultElement.GetProperty("routes");
                // Only the first route is used, and an empty routes array makes this indexer
                // throw.
                var routeElement = routesElement[0];
                var json = routeElement.ToString();
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                data = JsonSerializer.Deserialize<Routes>(json, options);
                return data;
	        }

	        // Replies other than 200 return the newly constructed Routes rather than null.
	        return data;
        }
    }
}
