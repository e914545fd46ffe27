/*
 * Prepares the task publishing page: the menu list for the 任务发布 seat loads on a pool thread while
 * the signed-in user loads synchronously in the constructor. When no userId is stored, the view
 * model instead sends a "Tip" message with itself as sender, which a page subscribed to
 * IssueViewModel can use to offer a login.
 */
using ralveRen.Models;
using Menu = ralveRen.Models.Menu;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class IssueViewModel : BaseViewModel
    {
        public User user;
        public User User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }
        public ObservableCollection<Menu> menus;
        public ObservableCollection<Menu> Menus
        {
            get { return menus; }
            set { SetProperty(ref menus, value); }
        }
        public IssueViewModel()
        {
            Title = "发布/管理任务";           
            ThreadPool.QueueUserWorkItem(o => LoadMenus());           
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                LoadUser();
            }
            else
            {
                // This prompt is sent only when no user is signed in.
                MessagingCenter.Send(this, "Tip", $"您还未登录，是否现在前往登录！");
            }
        }
        private void LoadMenus()
        {
            var seat = "任务发布";
            var request = new RestRequest($"api/Menus/getBySeat/{seat}");
            var response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // A non-200 reply leaves Menus null.
                Menus = JsonSerializer.Deserialize<ObservableCollection<Menu>>(response.Content, options);
            }
        }

        /// <summary>
        /// Public, so it can be run again once a user has signed in; it reads userId itself, and a
        /// missing entry throws inside the try, which is swallowed and leaves User null.
        /// </summary>
        public void LoadUser()
        {
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var userId = Application.Current.Properties["userId"].ToString();
                var request = new RestRequest($"api/Users/{userId}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    User = JsonSerializer.Deserialize<User>(response.Content, options);
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }

    }

}
