/*
 * Loads the current user's withdrawal records once, synchronously, inside the constructor, reading
 * the id from the "userId" application property. There is no try block, so a missing key throws
 * out of the constructor. A non-OK reply leaves Records as the empty collection.
 */
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using ralveRen.Models;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class DetailViewModel : BaseViewModel
    {
        public ObservableCollection<ApplyFor> Records { get; set; }
        public DetailViewModel()
        {
            Title = "提现明细";
            Records = new ObservableCollection<ApplyFor>();
            string userid = Application.Current.Properties["userId"].ToString();
            RestRequest request = new RestRequest("api/ApplyFors/getByUser/" + userid, Method.GET);
            IRestResponse res = restClient.Execute(request);
            if (res.StatusCode == HttpStatusCode.OK)
            {
                Records = JsonSerializer.Deserialize<ObservableCollection<ApplyFor>>(res.Content, options);
            }
        }
    }
}
