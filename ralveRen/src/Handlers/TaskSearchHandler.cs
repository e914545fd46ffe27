/*
 * Search handler that asks the task server for matches on each query change and shows the returned
 * SuperTask list as suggestions; picking one pushes a SchedulePage for that task's Id.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ralveRen.Models;
using RestSharp;
using Plugin.ExternalMaps;

namespace ralveRen.Handlers
{
    public class TaskSearchHandler : SearchHandler
    {
        /// <summary>
        /// One static RestClient is shared by every handler instance.
        /// </summary>
        public static readonly RestClient restClient = new RestClient(Utility.ServerSetting.Address("https://iwedo.example"));

        public IList<SuperTask> Tasks { get; set; }
        public Type SelectedItemNavigationTarget { get; set; }

        protected override void OnQueryChanged(string oldValue, string newValue)
        {
            base.OnQueryChanged(oldValue, newValue);
            // Blank or whitespace input clears the suggestions without sending a request.
            if (string.IsNullOrWhiteSpace(newValue))
            {
                ItemsSource = null;
            }
            else
            {
                // The query is URL-escaped so spaces or slashes stay inside a single path segment.
                RestRequest request = new RestRequest("api/SuperTasks/getSearchData/" + Uri.EscapeDataString(newValue), Method.GET);
                IRestResponse<List<SuperTask>> response = restClient.Execute<List<SuperTask>>(request);

                ItemsSource = response.Data;
            }
        }

        protected override async void OnItemSelected(object item)
        {
            base.OnItemSelected(item);
            SuperTask task = item as SuperTask;
            await Application.Current.MainPage.Navigation.PushAsync(new Views.Tasks.SchedulePage(task.Id));
        }
    }
}
