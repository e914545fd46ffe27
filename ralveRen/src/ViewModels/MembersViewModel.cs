/*
 * Lists every user for administration and narrows the list by search: Users holds the full set
 * from api/Users, and FilterData is what the view shows. Loading runs on a pool thread started by
 * the constructor; FilterDataFunc either asks the server's search endpoint or restores the full
 * list.
 */
using ralveRen.Models;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;

namespace ralveRen.ViewModels
{
    public class MembersViewModel : BaseViewModel
    {
        public ObservableCollection<User> users;
        public ObservableCollection<User> Users
        {
            get { return users; }
            set { SetProperty(ref users, value); }
        }
        public ObservableCollection<User> filterData;
        public ObservableCollection<User> FilterData
        {
            get { return filterData; }
            set { SetProperty(ref filterData, value); }
        }
        public MembersViewModel()
        {
            Title = "会员管理";
            ThreadPool.QueueUserWorkItem(o => LoadMembers());
        }        

        public void LoadMembers()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var request = new RestRequest("api/Users");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Users = JsonSerializer.Deserialize<ObservableCollection<User>>(response.Content, options);
                    // FilterData and Users now refer to the same collection instance until a
                    // search replaces FilterData.
                    FilterData = Users;
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }

        internal void FilterDataFunc(string staStr)
        {
            // Shares IsBusy with LoadMembers, so a search entered while the initial load is
            // running is dropped, not queued.
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                if (!string.IsNullOrEmpty(staStr))
                {
                    // The search text goes straight into the URL path.
                    var request = new RestRequest($"api/Users/Search/{staStr}");
                    var response = restClient.Execute(request);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        FilterData = JsonSerializer.Deserialize<ObservableCollection<User>>(response.Content, options);
                    }
                }
                else
                {
                    // Null or empty text restores the full list without a request.
                    FilterData = Users;
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
    }

}
