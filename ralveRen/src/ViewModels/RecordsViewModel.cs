/*
 * Loads the signed-in user's money records on a thread-pool thread started from the constructor,
 * and replaces Records when the server answers 200.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class RecordsViewModel : BaseViewModel
    {
        public ObservableCollection<Record> records;
        public ObservableCollection<Record> Records { get => records; set => SetProperty(ref records, value); }
        public RecordsViewModel()
        {
            Title = "资金明细";
            // An empty list is bound first, so the view has a collection before the background
            // query replaces it.
            Records = new ObservableCollection<Record>();
            
            // The query runs off the calling thread, so the constructor returns before the request
            // is made. Records is then assigned and its change notification raised on the pool
            // thread.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                ExecuteQuery();
            });
        }

        void ExecuteQuery()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                string userId = Application.Current.Properties["userId"].ToString();
                RestRequest request = new RestRequest($"api/Records/getByUser/{userId}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Records = JsonSerializer.Deserialize<ObservableCollection<Record>>(response.Content, options);
                }
                else {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "交易明细获取失败！");
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
