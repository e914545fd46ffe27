/*
 * Loads the list of past tasks from the server once, from the constructor. The IsBusy guard and
 * try block follow the other loaders: a non-OK reply sends an error message, exceptions are
 * absorbed, and in both cases Tasks stays null.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using ralveRen.Models;
using RestSharp;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class HistoryViewModel : BaseViewModel
    {
        public ObservableCollection<SuperTask> tasks = null;
        public ObservableCollection<SuperTask> Tasks
        {
            get { return tasks; }
            set { SetProperty(ref tasks, value); }
        }
        public HistoryViewModel()
        {
            Title = "往期任务";
            LoadPastTasks();
        }

        private void LoadPastTasks()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest("api/SuperTasks/getPast", Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    // The reply is read with the shared options and replaces Tasks as a whole.
                    Tasks = JsonSerializer.Deserialize<ObservableCollection<SuperTask>>(res.Content, options);                    
                }                    
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "加载任务列表失败！");
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
