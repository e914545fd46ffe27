/*
 * Serves as the signed-in user's account page. It shows the app version, binds a UserViewModel and
 * gives both menu lists an item template. On every appearance it checks the "userId" key in
 * Application.Current.Properties to set IsLogin and queue a user load. Almost every tap or
 * selection handler repeats that key check and pushes the target page when it is present, or the
 * Login page when it is not. The admin entry instead checks a "role" key, and settings shows an
 * alert rather than redirecting.
 */
using ralveRen.Models;
using ralveRen.ViewModels;
using ralveRen.Views.Account;
using ralveRen.Views.Admin;
using ralveRen.Views.Orders;
using ralveRen.Views.Tasks;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Menu = ralveRen.Models.Menu;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsersPage : ContentPage
    {
        /// <summary>
        /// Set once in the constructor and read again in OnAppearing, so the XAML bindings and the
        /// code-behind always work on the same instance.
        /// </summary>
        public UserViewModel viewModel;

        public UsersPage()
        {
            InitializeComponent();
            // AppInfo.VersionString is the platform's version string for the installed app; it is
            // shown unchanged in verTxt.
            var ver = AppInfo.VersionString;
            verTxt.Text = ver;
            // Each list gets its own template object from a separate call.
            Menu.ItemTemplate = CreateIconItemTemplate();
            Order.ItemTemplate = CreateIconItemTemplate();

            //获取当前页面的绑定环境
            BindingContext = viewModel = new UserViewModel();
        }
        /// <summary>
        /// Runs each time the page becomes visible, including on return from a pushed page such as
        /// Login. The logged-in state is therefore re-read after signing in or out elsewhere.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            //如果没有登录，显示未登录状态
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                // IsLogin is set right away, before the queued LoadUser runs, so bound login-state
                // views switch before user data arrives.
                viewModel.IsLogin = true;
                // LoadUser is posted to the UI thread so the page can appear without waiting for it;
                // any bound property it sets is raised on the UI thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    viewModel.LoadUser();
                });
            }
            else
            {
                viewModel.IsLogin = false;
            }
        }
        void Login_Tapped(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new ralveRen.Views.Account.Login());
        }

        /// <summary>
        /// Same gate as most handlers below: a stored "userId" key leads to the account info page,
        /// and no key leads to Login.
        /// </summary>
        void Avatar_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Info());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }
        void Wallet_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Wallet());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Order_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                // TaskListPage gets a fixed label string here, while Menu_SelectionChanged passes
                // the tapped item's Label to the same page.
                Navigation.PushAsync(new TaskListPage("已完成"));
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Realese_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new TaskCenterPage("展示中"));
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }


        /// <summary>
        /// Unlike the other gated handlers, a missing "userId" shows an alert here instead of
        /// opening Login.
        /// </summary>
        void Set_Clicked(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Setting());
            }
            else
            {
                DisplayAlert("操作提示", "请先登录，再查看设置内容！", "确定");
            }
        }

        void Invit_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new InvitePage());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Menu_SelectionChanged(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                // FirstOrDefault returns null when the selection is empty, and the cast returns
                // null for any object that is not a Menu; both cases skip navigation.
                var item = e.CurrentSelection.FirstOrDefault() as Menu;

                if (item != null)
                {
                    Navigation.PushAsync(new TaskListPage(item.Label));//导航传参
                }
                // Clearing the selection lets the same item be chosen again. The SelectionChanged
                // event this raises sees an empty selection, so item is null and no page is
                // pushed. In the logged-out branch the selection is left as it is.
                Menu.SelectedItem = null;
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        /// <summary>
        /// Shows a fixed message without checking any version source.
        /// </summary>
        void Version_Tapped(System.Object sender, System.EventArgs e)
        {
            DisplayAlert("系统提示", "软件已经是最新版！", "确定");
        }

        void Invition_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new RewardPage());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        /// <summary>
        /// Declared async void so it can await PushAsync inside an event handler.
        /// </summary>
        async void Online_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                // The fixed Guid is passed to ChatPage as the target user id. Guid.Parse would
                // throw FormatException if the literal were not a valid GUID.
                Guid toUserId = Guid.Parse("03ca0e2f-38b8-4afd-83ec-f853aa95acba");

                await Navigation.PushAsync(new ChatPage(toUserId, "在线客服"));
            }
            else
            {
                await Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Help_Tapped(System.Object sender, System.EventArgs e)
        {

        }

        void WithDraw_Clicked(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new WithdrawPage());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Recharge_Clicked(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new RechargePage());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        /// <summary>
        /// Gated on the "role" key rather than "userId". "Administrator" opens DefaultPage and
        /// "Normal" shows an alert. Any other value does nothing, because the string == comparison
        /// is exact and case-sensitive.
        /// </summary>
        void Admin_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("role"))
            {
                // The stored value is converted with ToString before it is compared.
                var role = Xamarin.Forms.Application.Current.Properties["role"].ToString();
                if (role == "Administrator")
                {
                    Navigation.PushAsync(new DefaultPage());
                }
                else if(role=="Normal")
                {
                    DisplayAlert("操作提示", "您还不是管理员，如果您已具有管理权限，请联系管理员添加！", "确定");
                }
            }
            else
            {
                DisplayAlert("操作提示", "未检测到角色信息，如果您是管理员，请重新登录！", "确定");
            }
        }

        void Favorite_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new FavoritesPage());
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }

        void Shopcart_Tapped(System.Object sender, System.EventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new ralveRen.Views.Mall.ShoppingCart());
            }
            else
            {
                Navigation.PushAsync(new Views.Account.Login());
            }
        }

        /// <summary>
        /// Mirrors Menu_SelectionChanged, but it passes the item's Remark to OrderList and clears
        /// the Order list's selection.
        /// </summary>
        void OrderMenu_SelectionChanged(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("userId"))
            {
                var item = e.CurrentSelection.FirstOrDefault() as Menu;

                if (item != null)
                {
                    Navigation.PushAsync(new OrderList(item.Remark));//导航传参
                }
                Order.SelectedItem = null;
            }
            else
            {
                Navigation.PushAsync(new ralveRen.Views.Account.Login());
            }
        }
    }
}
