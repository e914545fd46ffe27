/*
 * Loads the home screen's data from the REST API: carousel adverts and notices are fetched
 * synchronously in the constructor, menus on a thread-pool thread, and online tasks only when
 * LoadTasks is called. Each loader builds a GET for a fixed seat or path, deserializes the body
 * with the shared options, and replaces a whole collection property, so views get a new collection
 * rather than item changes. The adverts and notices loaders share the IsBusy flag, so they must
 * run one after the other, as the constructor runs them, or the second returns without loading.
 */
using System;
using ralveRen.Models;
using Menu = ralveRen.Models.Menu;
using System.Text.Json;
using System.Collections.ObjectModel;
using System.Net;
using RestSharp;
using Xamarin.Forms;
using System.Threading;

namespace ralveRen.ViewModels
{
    public class HomeViewModel:BaseViewModel
    {
        /// <summary>
        /// Each public field sits beside its property; assigning the field directly skips
        /// SetProperty, so the bound view is not told of the change.
        /// </summary>
        public ObservableCollection<Advert> adverts;
        public ObservableCollection<Advert> Adverts
        {
            get { return adverts; }
            set { SetProperty(ref adverts, value); }
        }
        public ObservableCollection<Notice> notices;
        public ObservableCollection<Notice> Notices
        {
            get { return notices; }
            set { SetProperty(ref notices, value); }
        }
        public ObservableCollection<Menu> menus;
        public ObservableCollection<Menu> Menus
        {
            get { return menus; }
            set { SetProperty(ref menus, value); }
        }
        public ObservableCollection<SuperTask> tasks;
        public ObservableCollection<SuperTask> Tasks
        {
            get { return tasks; }
            set { SetProperty(ref tasks, value); }
        }
        public HomeViewModel()
        {
            // 设置页面标题
            Title = "用户登录";
            // 初始化属性
            Adverts = new ObservableCollection<Advert>();
            //启动加载方法
            LoadAdverts();
            GetNotice();            
            // Menus load off the calling thread and take no part in the IsBusy guard, so they
            // neither wait for nor block the other two loaders.
            ThreadPool.QueueUserWorkItem(o => LoadMenus());
        }

        /// <summary>
        /// Not called by the constructor and has no try block, so a failed Execute or bad JSON
        /// surfaces to the caller; a non-200 status leaves Tasks unchanged.
        /// </summary>
        internal void LoadTasks()
        {
            var request = new RestRequest("api/SuperTasks/getOnlines");
            var response = restClient.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Tasks = JsonSerializer.Deserialize<ObservableCollection<SuperTask>>(response.Content, options);
            }
        }
        private void LoadMenus()
        {
            try
            {
                var seat = "首页菜单";
                var request = new RestRequest($"api/Menus/getBySeat/{seat}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var loaded = JsonSerializer.Deserialize<ObservableCollection<Menu>>(response.Content, options);
                    // The assignment is sent to the main thread because this method runs on a pool
                    // thread and setting Menus raises a property change for the bound view.
                    Device.BeginInvokeOnMainThread(() => Menus = loaded);
                }
            }
            catch (Exception) { }
        }
        // 通用公用获取公告方法
        private void GetNotice()
        {
            // 防止服务器卡死
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var seat = "首页公告";
                var request = new RestRequest($"api/Notices/getBySeat/{seat}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Notices = JsonSerializer.Deserialize<ObservableCollection<Notice>>(response.Content, options);
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
       
        // 通用公用获取数据方法
        private void LoadAdverts()
        {
            // 防止服务器卡死
            if (IsBusy) { return; }
            IsBusy = true;
            try
            {
                var seat = "首页轮播";
                var request = new RestRequest($"api/Adverts/getBySeat/{seat}");
                var response = restClient.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Adverts = JsonSerializer.Deserialize<ObservableCollection<Advert>>(response.Content, options);
                }
            }
            catch (Exception) { }
            finally { IsBusy = false; }
        }
    }
   
}
