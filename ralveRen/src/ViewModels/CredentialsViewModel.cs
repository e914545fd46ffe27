/*
 * Backs a review screen for the schedules submitted under one task: it downloads them by HostId,
 * keeps a view of them filtered by status, and posts pass or reject decisions. The constructor
 * queues LoadScheduls on the thread pool, so the first download runs off the creating thread while
 * Schedules starts as an empty collection. FilterData is derived from Schedules and the Current
 * status label, and it is rebuilt rather than edited whenever the source is reloaded. All three
 * network methods share the IsBusy flag as a guard, so a call made while another is running
 * returns at once with no message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using ralveRen.Models;
using ralveRen.Views.Tasks;
using RestSharp;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class CredentialsViewModel : BaseViewModel
    {
        #region 成员区
        /// <summary>
        /// Four status labels; Current starts as the first of them.
        /// </summary>
        public List<string> Status { get; set; }
        public Guid HostId { get; set; }
        public ObservableCollection<ScheduleData> schedules = null;
        public ObservableCollection<ScheduleData> Schedules
        {
            get { return schedules; }
            set { SetProperty(ref schedules, value); }
        }
        public ObservableCollection<ScheduleData> filterData = null;
        public ObservableCollection<ScheduleData> FilterData
        {
            get { return filterData; }
            set { SetProperty(ref filterData, value); }
        }
        public string Current { get; set; }
        #endregion
        public CredentialsViewModel(Guid id)
        {
            Title = "任务审核";
            Status = new List<string> { "待审核", "未通过", "已完成", "仲裁中" };
            HostId = id;
            Current = "待审核";
            Schedules = new ObservableCollection<ScheduleData>();
            ThreadPool.QueueUserWorkItem(o => LoadScheduls());
        }

        /// <summary>
        /// Copies each schedule whose Schedule.Status exactly equals staStr into a new collection
        /// and swaps it in. For example, statuses A, B, A filtered by A give two items, and an
        /// empty Schedules or an unknown label gives an empty FilterData.
        /// </summary>
        internal void FilterDataFunc(string staStr)
        {
            ObservableCollection<ScheduleData> newdata = new ObservableCollection<ScheduleData>();
            foreach (ScheduleData item in Schedules)
            {
                if (item.Schedule.Status == staStr)
                {
                    newdata.Add(item);
                }
            }
            FilterData = newdata;
        }

        /// <summary>
        /// On OK the whole list is replaced and the filter is reapplied with Current. On failure
        /// Schedules and FilterData keep their previous contents.
        /// </summary>
        internal void LoadScheduls()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/Schedules/getByTask/{0}", HostId), Method.GET);
                IRestResponse res = restClient.Execute(request);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    Schedules = JsonSerializer.Deserialize<ObservableCollection<ScheduleData>>(res.Content, options);
                    FilterDataFunc(Current);
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "加载数据异常！");
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Posts a reject decision for one schedule. Neither this method nor ExecuteThrough touches
        /// Schedules, so the lists show the old status until LoadScheduls runs again.
        /// </summary>
        internal void ExecuteRefuse(Guid id)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/Schedules/Audit/{0}/false", id), Method.POST);
                if (restClient.Execute(request).StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "拒绝成功！");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "审核操作异常！");
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        internal void ExecuteThrough(Guid id)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest(string.Format("api/Schedules/Audit/{0}/true", id), Method.POST);
                if (restClient.Execute(request).StatusCode == HttpStatusCode.OK)
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "审核成功！");
                }
                else
                    MessagingCenter.Send<object, string>(new object(), "Hi", "审核操作异常！");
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
