/*
 * Loads every user and exposes those whose State matches a chosen status. LoadMembers fetches the
 * full list and filters it by Current, the status given to the constructor. FilterDataFunc can
 * refilter the loaded Users without a new request.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class RealListViewModel : BaseViewModel
    {
        public ObservableCollection<User> users;
        public ObservableCollection<User> filterData;
        public ObservableCollection<User> Users { get => users; set => SetProperty(ref users, value); }
        public ObservableCollection<User> FilterData { get => filterData; set => SetProperty(ref filterData, value); }
        /// <summary>
        /// The three status values the filter compares against.
        /// </summary>
        public System.Collections.Generic.List<string> Status { get; set; }
        public string Current { get; set; }
        public RealListViewModel(string status)
        {
            Title = "会员列表";
            Current = status;
            Users = new ObservableCollection<User>();
            Status = new System.Collections.Generic.List<string>() { "未实名", "待审核", "已实名" };
        }

        internal void LoadMembers()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {

                RestRequest request = new RestRequest($"api/Users/", Method.GET);
                IRestResponse response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    this.Users = JsonSerializer.Deserialize<ObservableCollection<User>>(response.Content, options);
                    // Filters by Current, which FilterDataFunc never changes, so a reload goes
                    // back to the constructor's status.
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
        /// Uses an exact string comparison, so a status absent from the data yields an empty
        /// FilterData; before LoadMembers, Users is empty and so is the result.
        /// </summary>
        internal void FilterDataFunc(string staStr) {
            var fData = new ObservableCollection<User>();
            foreach (var u in Users)
            {
                if (u.State == staStr)
                {
                    fData.Add(u);
                }
            }
            this.FilterData = fData;
        }
    }
}
