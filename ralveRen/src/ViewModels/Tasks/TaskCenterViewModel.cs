/*
 * Loads the signed-in user's tasks and shows those with one status. LoadTasks fetches all of the
 * user's tasks into Tasks, then filters them by Current, which is the status passed to the
 * constructor. FilterDataFunc can be called again with another label from the Status list.
 */
using ralveRen.Models;
using ralveRen.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels.Tasks
{
    public class TaskCenterViewModel: BaseViewModel
    {
        public ObservableCollection<SuperTask> tasks;
        public ObservableCollection<SuperTask> filterData;
        public ObservableCollection<SuperTask> Tasks
        {
            get { return tasks; }
            set { SetProperty(ref tasks, value); }
        }
        public ObservableCollection<SuperTask> FilterData
        {
            get => filterData;
            set { SetProperty(ref filterData, value); }
        }
        public string Current { get; set; }
        /// <summary>
        /// These are the eight labels offered for filtering; FilterDataFunc compares them with
        /// SuperTask.Status as exact strings.
        /// </summary>
        public List<string> Status { get; set; }
        public TaskCenterViewModel(string status)
        {
            Title = "任务中心";
            Current = status;
            Tasks = new ObservableCollection<SuperTask>();
            Status = new List<string>()
            {
                "未支付","待审核","未通过","展示中","已暂停","已完成","待退款","其他"
            };
        }

        internal void LoadTasks()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Reading "userId" through the indexer throws when no user is stored; the catch
                // then ends the call with Tasks and FilterData unchanged.
                var userId = Application.Current.Properties["userId"].ToString();
                var request = new RestSharp.RestRequest($"api/SuperTasks/getByHost/{userId}", RestSharp.Method.GET);

                var response = restClient.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Tasks = System.Text.Json.JsonSerializer.Deserialize<ObservableCollection<SuperTask>>(response.Content, options);
                    FilterDataFunc(Current);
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

        /// <summary>
        /// Collects the matches in a new collection and assigns it once, so bindings get a single
        /// change. For statuses [展示中, 已完成, 展示中] and staStr "展示中", FilterData holds the first and
        /// third tasks. Current is not updated, so the next LoadTasks filters by the constructor's
        /// status again. Before any load Tasks is empty, so the result is empty.
        /// </summary>
        internal void FilterDataFunc(string staStr)
        {
            //过滤数据
            var tempData = new ObservableCollection<SuperTask>();
            foreach (var item in Tasks)
            {
                if (item.Status==staStr)
                {
                    tempData.Add(item);
                }
            }
            FilterData = tempData;
        }
    }
}
