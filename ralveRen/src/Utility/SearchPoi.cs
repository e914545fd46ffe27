/*
 * Queries a place-search web service through one shared RestClient: SearchAround finds points of
 * interest near a location, TextSearchAsync searches by keywords within a city, and Geocode turns
 * a location into an address. Every request carries the same Key. The two searches read the pois
 * array out of the JSON reply and deserialize it into Poi objects, while Geocode reads the
 * addressComponent object and formatted_address from regeocode. A reply other than 200 gives the
 * caller an empty collection or a default AddressComponent, not an exception.
 */
using System.Collections.ObjectModel;
using RestSharp;
using Xamarin.Essentials;
using System.Threading.Tasks;
using System.Text.Json;
using System.Net;
using System;
using ralveRen.Models;

namespace ralveRen.Utility
{
    public class SearchPoi
    {
        /// <summary>
        /// Created once for the type; its base URI is whatever ServerSetting.Address returns for
        /// the service root.
        /// </summary>
        public static readonly RestClient restClient = new RestClient(ServerSetting.Address("https://restapi.amap.com/v3/"));//创建Http通信
        public static readonly string Key = "YOUR_AMAP_KEY"; //用户key值

        public static async Task<ObservableCollection<Poi>> SearchAround(Location location)
        {
            ObservableCollection<Poi> result = new ObservableCollection<Poi>();
            RestRequest request = new RestRequest("place/around", Method.GET);
            request.AddParameter("key", Key);
            // Longitude goes before latitude, joined by a comma, so a point at longitude 116.4 and
            // latitude 39.9 is sent as 116.4,39.9.
            request.AddParameter("location", location.Longitude.ToString() + "," + location.Latitude.ToString());
            request.AddParameter("radius", 1000);

            request.AddParameter("offset", 25);
            // Only page 1 is requested, and no later pages are fetched.
            request.AddParameter("page", 1);

            var response = await restClient.ExecuteAsync(request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                JsonDocument jsonDoc = JsonDocument.Parse(response.Content);
                JsonElement root = jsonDoc.RootElement;

                // GetProperty throws KeyNotFoundException when the reply has no pois member, and
                // that exception reaches the awaiting caller.
                root = root.GetProperty("pois");

                // ToString on an array element gives its raw JSON text, which is then deserialized
                // on its own.
                string content = root.ToString();
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                // The camel-case policy lets a JSON name such as name fill a property named Name;
                // WriteIndented only affects writing JSON.
                result = JsonSerializer.Deserialize<ObservableCollection<Poi>>(content, options);

                return result;
            }
            return result;
        }
        public static async Task<ObservableCollection<Poi>> TextSearchAsync(string keywords, string region)
        {
            ObservableCollection<Poi> result = new ObservableCollection<Poi>();
            RestRequest request = new RestRequest("place/text", Method.GET);
            request.AddParameter("key", Key);
            request.AddParameter("keywords", keywords);
            request.AddParameter("city", region);

            request.AddParameter("offset", 25);
            request.AddParameter("page", 1);

            // The result is built from response.Content below, in the same way as in SearchAround.
            var response = await restClient.ExecuteAsync<ObservableCollection<Poi>>(request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                JsonDocument jsonDoc = JsonDocument.Parse(response.Content);
                JsonElement root = jsonDoc.RootElement;

                root = root.GetProperty("pois");

                string content = root.ToString();
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                result = JsonSerializer.Deserialize<ObservableCollection<Poi>>(content, options);

                return result;
            }
            return result;
        }
        public static AddressComponent Geocode(Location location)
        {
            AddressComponent acom = new AddressComponent();   //AddressComponent实体类：详见官网开发文档
            RestRequest request = new RestRequest("geocode/regeo", Method.GET);
            request.AddParameter("key", Key);
            request.AddParameter("location", location.Longitude.ToString() + "," + location.Latitude.ToString());
            request.AddParameter("radius", 1000);
            request.AddParameter("extensions", "all");
            request.AddParameter("batch", false);
            request.AddParameter("roadlevel", 0);
            request.AddParameter("output", "JSON");
            // Runs synchronously, so the calling thread waits for the reply.
            var response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Both values are read from the same parsed document, starting from the root each
                // time, and a missing member throws KeyNotFoundException.
                var jsonObj = JsonDocument.Parse(response.Content);

                var root = jsonObj.RootElement;
                root = root.GetProperty("regeocode");
                root = root.GetProperty("addressComponent");
                string content = root.ToString();

                root = jsonObj.RootElement;
                root = root.GetProperty("regeocode");
                root = root.GetProperty("formatted_address");
                // ToString on a string element returns the text itself without quotes, so address
                // is plain text.
                string address = root.ToString();


                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                };
                acom = JsonSerializer.Deserialize<AddressComponent>(content, options);
                // formatted_address sits outside addressComponent, so it is set after
                // deserialization.
                acom.Address = address;
                return acom;
            }
            return acom;
        }
    }
}
