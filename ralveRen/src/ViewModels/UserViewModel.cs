/*
 * Backs the personal-center screen: login state, two menu lists, the user record and its
 * statistics. The constructor sets IsLogin from whether a userId is stored and queues both menu
 * loads on pool threads. LoadUser is called separately and fetches the user synchronously through
 * the static QueryUser, which caches profile fields in Application.Current.Properties; it then
 * queues LoadInfoes. Logout removes those cached keys. LoadMenus and LoadInfoes share IsBusy, and
 * LoadInfoes also guards against running twice with its own interlocked flag.
 */
using ralveRen.Models;
using ralveRen.Views.Admin;
using Menu = ralveRen.Models.Menu;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.Json;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.ViewModels
{
    public class UserViewModel : BaseViewModel
    {
        private bool isLogin;
        /// <summary>
        /// 0 when idle and 1 while LoadInfoes runs. It changes only through Interlocked, so two
        /// pool threads cannot both pass the entry check.
        /// </summary>
        private int loadingInfoes;
        public Statistic statistic;
        public ObservableCollection<Menu> menus;
        public ObservableCollection<Menu> ordermenus;
        User user;

        public Statistic Statistic { get => statistic; set => SetProperty(ref statistic, value); }
        public ObservableCollection<Menu> Menus { get => menus; set => SetProperty(ref menus, value); }
        public ObservableCollection<Menu> OrderMenus { get => ordermenus; set => SetProperty(ref ordermenus, value); }

        public User User { get => user; set => SetProperty(ref user, value); }
        public bool IsLogin { get => isLogin; set => SetProperty(ref isLogin, value); }
        public Command LogoutCommand { get; set; }

        public UserViewModel()
        {
            Title = "个人中心";

            if (Application.Current.Properties.ContainsKey("userId"))
            {
                IsLogin = true;
            }
            else
            {
                IsLogin = false;
            }

            LogoutCommand = new Command(() => ExecuteLogoutCommand());
            // The two loads run at the same time. LoadOrderMenus does not look at IsBusy, so
            // LoadMenus holding it does not block it.
            ThreadPool.QueueUserWorkItem(o => LoadOrderMenus());
            ThreadPool.QueueUserWorkItem(o => LoadMenus());
        }

        /// <summary>
        /// Has no IsBusy guard and no try/catch. A reply other than 200 leaves OrderMenus
        /// unchanged, which is null before the first success.
        /// </summary>
        private void LoadOrderMenus()
        {
            var Seat = "订单面板";
            var queryrequest = new RestRequest($"api/Menus/getBySeat/{Seat}", Method.GET);
            var response = restClient.Execute(queryrequest);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var ordermenu = JsonSerializer.Deserialize<ObservableCollection<Menu>>(response.Content, options);
                
                // In the dark theme each Icon is overwritten with DarkIcon before the list is
                // assigned, so bindings see the final icons in one change. A theme switch after
                // loading does not repeat this.
                if (AppInfo.RequestedTheme == AppTheme.Dark)
                {
                    foreach (var item in ordermenu)
                    {
                        item.Icon = item.DarkIcon;
                    }
                }

                OrderMenus = ordermenu;
            }
        }

        private void LoadMenus()
        {
            // If LoadInfoes holds IsBusy when this starts, the menus are skipped, not retried.
            if (IsBusy)
                return;

            IsBusy = true;
            #region 
            try
            {
                var Seat = "个人中心";
                var queryrequest = new RestRequest($"api/Menus/getBySeat/{Seat}", Method.GET);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var menu = JsonSerializer.Deserialize<ObservableCollection<Menu>>(response.Content, options);
                    if (AppInfo.RequestedTheme == AppTheme.Dark)
                    {
                        foreach (var item in menu)
                        {
                            item.Icon = item.DarkIcon;
                        }
                    }
                    Menus = menu;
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

        /// <summary>
        /// Removes userId plus every key QueryUser writes, and only this path sets IsLogin to
        /// false. SavePropertiesAsync is not called here.
        /// </summary>
        private void ExecuteLogoutCommand()
        {
            if (Application.Current.Properties.ContainsKey("userId")) //此属性是否存在
            {
                Application.Current.Properties.Remove("userId");
                Application.Current.Properties.Remove("avatar");
                Application.Current.Properties.Remove("userName");
                Application.Current.Properties.Remove("mobile");
                Application.Current.Properties.Remove("state");
                Application.Current.Properties.Remove("invCode");
                Application.Current.Properties.Remove("level");
                Application.Current.Properties.Remove("role");
                IsLogin = false;
            }
            else
            {
                MessagingCenter.Send<object, string>(new object(), "Hi", "操作异常，未正常退出登录！");
            }
          
        }

        public void LoadUser()
        {
            // QueryUser reads Properties["userId"] outside any try, so with no stored userId the
            // exception reaches the caller. Statistics load only when a user came back.
            User = QueryUser();
            if (User != null)
            {
                ThreadPool.QueueUserWorkItem(o => LoadInfoes());

            }

        }

        /// <summary>
        /// CompareExchange changes loadingInfoes from 0 to 1 and returns the old value, so a call
        /// that sees 1 returns at once. finally puts it back to 0. This method still sets IsBusy,
        /// which can make a concurrent LoadMenus skip.
        /// </summary>
        private void LoadInfoes()
        {
            if (Interlocked.CompareExchange(ref loadingInfoes, 1, 0) != 0)
                return;

            IsBusy = true;
            #region 
            try
            {
                var userId = Application.Current.Properties["userId"].ToString();
                var queryrequest = new RestRequest($"api/Users/getStatistic/{userId}", Method.GET);
                var response = restClient.Execute(queryrequest);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Statistic = JsonSerializer.Deserialize<Statistic>(response.Content, options);
                }
                else
                {
                    MessagingCenter.Send<object, string>(new object(), "Hi", "排名数据获取失败！");
                }

            }
            catch (Exception)
            {


            }

            finally
            {
                IsBusy = false;
                Interlocked.Exchange(ref loadingInfoes, 0);

            }
            #endregion


        }

        /// <summary>
        /// Static, so restClient must be static too. Execute&lt;User&gt; deserializes the body into
        /// response.Data. userName falls back to Mobile when RealName is null. SavePropertiesAsync
        /// is started without awaiting. A reply other than 200 returns null and leaves the cached
        /// keys untouched.
        /// </summary>
        public static User QueryUser()
        {
            var userId = Application.Current.Properties["userId"].ToString();
            var queryrequest = new RestRequest($"api/Users/{userId}", Method.GET);
            var response = restClient.Execute<User>(queryrequest);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var user = response.Data;

                Application.Current.Properties["avatar"] = user.Avatar;
                Application.Current.Properties["userName"] = user.RealName ?? user.Mobile;
                Application.Current.Properties["mobile"] = user.Mobile;
                Application.Current.Properties["state"] = user.State;
                Application.Current.Properties["role"] = user.Role;
                Application.Current.Properties["invCode"] = user.InvCode;
                Application.Current.Properties["level"] = user.Level;
                Application.Current.SavePropertiesAsync();
                return user;
            }

            return null;
        }







    }
}
