/*
 * Holds a merchant's tasks and the subset shown for one status: LoadTasks fetches all tasks, then
 * FilterDataFunc keeps those whose Status equals Current. The constructor only sets the starting
 * status and the eight status labels; the caller must call LoadTasks before anything is fetched.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;

namespace ralveRen.ViewModels
{
    public class MerchantViewModel : BaseViewModel
    {
        public ObservableCollection<SuperTask> tasks;
        public ObservableCollection<SuperTask> Tasks
        {
            get { return tasks; }
            set { SetProperty(ref tasks, value); }
        }
        public ObservableCollection<SuperTask> filterData;
        public ObservableCollection<SuperTask> FilterData
        {
            get { return filterData; }
            set { SetProperty(ref filterData, value); }
        }
        public string Current { get; set; }
        public List<string> Status { get; set; }
        public MerchantViewModel(string status)
        {
            Title = "商家任务";
            Current = status;
            // 初始化属性
            Tasks = new ObservableCollection<SuperTask>();
            Status = new List<string>()
            {
                "未支付"
                ,"待审核"
                ,"未通过"
                ,"展示中"
                ,"已暂停"
                ,"已完成"
                ,"待退款"
                ,"其他"
            };
        }
        public void LoadTasks()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest("api/SuperTasks");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Tasks = JsonSerializer.Deserialize<ObservableCollection<SuperTask>>(response.Content, options);
                    // Filters by Current, not by the last status passed to FilterDataFunc, since
                    // that method does not update Current.
                    FilterDataFunc(Current);
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Has no IsBusy guard, so it runs inside LoadTasks's busy window; the match is exact and
        /// case-sensitive, and no match yields an empty collection.
        /// </summary>
        internal void FilterDataFunc(string staStr)
        {
            ObservableCollection<SuperTask> task = new();
            foreach (SuperTask t in Tasks)
            {
                if (t.Status == staStr)
                {
                    task.Add(t);
                }
            }
            FilterData = task;
        }
    }
}
