/*
 * Holds the current user's schedules and a filtered view of them for one status tab. LoadSchedules
 * is not started by the constructor. When called, it fetches the schedules for the stored userId
 * and filters them straight away by Current. FilterDataFunc can be called again to switch tabs
 * without another request. Status holds the five tab labels, and Current is the constructor
 * argument, which nothing here changes.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class TaskListViewModel : BaseViewModel
    {
        public ObservableCollection<Schedule> schedules;
        public ObservableCollection<Schedule> filterData;

        public List<string> Status { get; set; }
        public ObservableCollection<Schedule> Schedules { get => schedules; set => SetProperty(ref schedules, value); }
        public string Current { get; set; }
        public ObservableCollection<Schedule> FilterData { get => filterData; set => SetProperty(ref filterData, value); }

        public TaskListViewModel(string status)
        {
            Title = "我的任务";
            Current = status;
            Schedules = new ObservableCollection<Schedule>();
            Status = new List<string> { "待提交","待审核", "未通过", "已完成", "仲裁中" };
        }

        internal void LoadSchedules()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                // If no userId is stored, this indexer throws. The exception is caught, and
                // Schedules stays as it was, which is the empty collection from the constructor
                // before any load.
                var userId = Application.Current.Properties["userId"].ToString();
                var queryrequest = new RestRequest($"api/Schedules/getByHost/{userId}", Method.GET);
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
            // Uses an exact string match, so a status outside the list yields an empty result. A
            // new collection is built and assigned once, so FilterData changes with a single
            // notification.
            foreach (var item in Schedules)
            {
                if (item.Status == staStr )
                {
                    filterData.Add(item);
                }
            }
            FilterData = filterData;
        }
    }
}
