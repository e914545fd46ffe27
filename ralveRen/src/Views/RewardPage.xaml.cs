/*
 * Code-behind for a reward page bound to a RewardViewModel: it opens the model's QR code
 * full-screen, shares an invite link through the WeChat dependency service, and opens the invite
 * page, gating the last two on login keys in Application.Current.Properties.
 */
using ralveRen.Services;
using ralveRen.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardPage : ContentPage
    {
        public RewardViewModel viewModel;
        public RewardPage()
        {
            InitializeComponent();
            // One instance serves as both field and BindingContext, so Code_Tapped opens the same
            // QrCode the page shows.
            BindingContext = viewModel = new RewardViewModel();
        }

        void Code_Tapped(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new Helper.ImageViewer(viewModel.QrCode));
        }
        async void Share_Clicked(System.Object sender, System.EventArgs e)
        {
            var opt = await DisplayActionSheet("操作选择", "取消", null, "朋友圈", "好友会话");
            // This check runs after the action sheet closes, so a logged-out user sees the alert
            // even after cancelling.
            if (!Application.Current.Properties.ContainsKey("invCode")) { await DisplayAlert("操作提示", "请先登录后再查看", "确定"); return; }
            var code = Application.Current.Properties["invCode"].ToString();

            string url = $"https://tasks.example/invite.html?code={code}";
            string title = "爱维度任务平台";
            string desc = "宣传推广、关注点赞、外卖跑退等各种实时及非实时任务综合平台，期待您的加入，共创互帮互助环境。";
            // Cancel or dismiss yields "取消" or null, matching no case, so nothing is shared.
            switch (opt)
            {
                case "好友会话": DependencyService.Get<IWeChat>().ShareToSession(url, title, desc); break;
                case "朋友圈": DependencyService.Get<IWeChat>().ShareToTimeline(url, title, desc); break;
            }
        }

        void Invite_Tapped(System.Object sender, System.EventArgs e)
        {
            // The alert is not awaited; the return alone prevents navigation.
            if (!Application.Current.Properties.ContainsKey("userId")) { DisplayAlert("操作提示", "请先登录后再查看", "确定"); return; }
            Navigation.PushAsync(new Account.InvitePage());
        }
    }
}
