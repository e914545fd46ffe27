/*
 * Keeps the schedule list behind the order-management screen, plus a filtered copy for one status
 * tab. The constructor queues LoadSchedules on a pool thread only when a userId is stored, so
 * without one both lists stay empty. LoadSchedules requests api/Schedules with no id in the path,
 * replaces Schedules, then filters by Current. FilterDataFunc can reapply a different status
 * without refetching.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class UserTaskViewModel : BaseViewModel
    {
        public ObservableCollection<Schedule> schedules;
        public ObservableCollection<Schedule> filterData;

        public List<string> Status { get; set; }
        public ObservableCollection<Schedule> Schedules { get => schedules; set => SetProperty(ref schedules, value); }
        public string Current { get; set; }
        public ObservableCollection<Schedule> FilterData { get => filterData; set => SetProperty(ref filterData, value); }

        public UserTaskViewModel(string status)
        {
            Title = "接单管理";
            Current = status;
            Schedules = new ObservableCollection<Schedule>();
            Status = new List<string> { "待提交", "待审核", "未通过", "已完成", "仲裁中" };
            if (Application.Current.Properties.ContainsKey("userId")) //此属性是否存在
            {
                // The stored userId is not put into the request. The check only decides whether
                // loading starts at all.
                ThreadPool.QueueUserWorkItem(o => LoadSchedules());
            }
            
           
        }

        private void LoadSchedules()
        {
            // If IsBusy is already set, this load is skipped for good, not retried.
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var queryrequest = new RestRequest($"api/Schedules", Method.GET);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    Schedules = JsonSerializer.Deserialize<ObservableCollection<Schedule>>(response.Content, options);
                    FilterDataFunc(Current);
                }
            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;

            }
            #endregion
        }

        internal void FilterDataFunc(string staStr)
        {
            var filterData = new ObservableCollection<Schedule>();
            // Matches Status exactly. FilterData is swapped for a freshly built collection rather
            // than cleared and refilled.
            foreach (var item in Schedules)
            {
                if (item.Status == staStr)
                {
                    filterData.Add(item);
                }
            }
            FilterData = filterData;
        }
    }
}
