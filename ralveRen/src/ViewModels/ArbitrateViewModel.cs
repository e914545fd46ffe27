/*
 * Loads arbitration cases from the Schedules API and shows only those whose complaint status
 * matches the selected status. Schedules keeps the full server list and FilterData holds a
 * filtered copy. FilterDataFunc rebuilds that copy when called, and once after every successful
 * load using Current.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    /// <summary>
    /// Shape of one entry in the arbitration response, read with the camelCase options shared from
    /// BaseViewModel.
    /// </summary>
    public class ScheduleData
    {
        public Schedule Schedule { get; set; }
        public String IssueContent { get; set; }
        public ObservableCollection<Guid> FromAlbums { get; set; }
        public ObservableCollection<Guid> ToAlbums { get; set; }
        /// <summary>Screenshots of a submission (CredentialsViewModel).</summary>
        public List<Album> Albums { get; set; }
        public int Height { get; set; }
    }

    public class ArbitrateViewModel : BaseViewModel
    {
        public ObservableCollection<ScheduleData> schedules;
        public ObservableCollection<ScheduleData> Schedules
        {
            get => schedules;
            set { SetProperty(ref schedules, value); }
        }

        public ObservableCollection<ScheduleData> filterData;
        public ObservableCollection<ScheduleData> FilterData
        {
            get => filterData;
            set { SetProperty(ref filterData, value); }
        }

        public string Current { get; set; }
        public List<string> Status { get; set; }

        public ArbitrateViewModel() : base()
        {
            Title = "仲裁管理";
            Current = "待处理";
            // The three status strings offered for filtering; Current starts at the first.
            Status = new List<string>() { "待处理", "已拒绝", "已完成" };
            LoadArbitrtions();
        }

        void LoadArbitrtions()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                RestRequest request = new RestRequest($"api/Schedules/getArbitrtions", Method.GET);
                IRestResponse response = restClient.Execute(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Schedules = JsonSerializer.Deserialize<ObservableCollection<ScheduleData>>(response.Content, options);
                    FilterDataFunc(Current);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Does not update Current, so a later reload filters by Current again, not by staStr.
        /// </summary>
        internal void FilterDataFunc(String staStr)
        {
            ObservableCollection<ScheduleData> schedules = new ObservableCollection<ScheduleData>();
            // Comparison is exact and case-sensitive: for statuses 待处理, 已完成, 待处理 and staStr "待处理",
            // FilterData gets two items.
            foreach (var item in Schedules)
            {
                if (item.Schedule.Complaint.Status == staStr)
                {
                    schedules.Add(item);
                }
            }
            // Assigning a new collection raises one PropertyChanged rather than one change per
            // added item; Schedules itself is not altered.
            FilterData = schedules;
        }
    }
}
