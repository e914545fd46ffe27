/*
 * Fetches tasks whose status is "待退款" and exposes them as Tasks. Nothing loads until
 * LoadRefundTasks is called, so Tasks stays null until then.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Web;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class RefundsViewModel : BaseViewModel
    {
        public ObservableCollection<SuperTask> tasks;

        public ObservableCollection<SuperTask> Tasks { get => tasks; set => SetProperty(ref tasks, value); }

        public RefundsViewModel()
        {
            Title = "任务列表";
        }

        internal void LoadRefundTasks()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // The status text is HTML-encoded before it becomes the last route segment.
                string state = System.Web.HttpUtility.HtmlEncode("待退款");
                RestRequest request = new RestRequest($"api/SuperTasks/getByStatus/{state}", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Only a 200 replaces Tasks; any other status or exception leaves it as it
                    // was, with no message.
                    this.Tasks = JsonSerializer.Deserialize<ObservableCollection<SuperTask>>(response.Content, options);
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
